/*
 * Lets the user pick a new pixel size for the parent's picture, either directly or as percentages
 * of its current size. The original width and height are recorded once and shown read-only; every
 * ratio and percentage is based on them. With aspect ratio checked, editing one dimension
 * recomputes the other from the original ratio. In percent mode, a percentage becomes pixels and,
 * with aspect ratio on, is copied to the other percentage. m_bTextUpdate marks text written by
 * code so the TextChanged handlers ignore their own writes. GetWidth and GetHeight return the
 * chosen size, falling back to ClassOptions defaults.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PicViewer
{
	public class FrmEffectSize : Form
	{
		/// <summary>
		/// Class with program options
		/// </summary>
		private ClassOptions m_tOptions;

		/// <summary>
		/// Class which contains language support
		/// </summary>
		private ClassInit m_tLanguage;

		/// <summary>
		/// Parent window that started this dialog
		/// </summary>
		private FrmChild m_tChild;

		/// <summary>
		/// Old width
		/// </summary>
		private int m_iWidthOld;

		/// <summary>
		/// Old height
		/// </summary>
		private int m_iHeightOld;

		/// <summary>
		/// Has been text changed because of aspect ratio/percent
		/// </summary>
		private bool m_bTextUpdate;

		#region Initialization

		/// <summary>
		/// Constructor, initializes dialog
		/// </summary>
		/// <param name="tFont">Font which should be used for controls</param>
		/// <param name="tLanguage">Class which contains language support</param>
		/// <param name="tOptions">Class with program options</param>
		/// <param name="tChild">Parent window which called this dialog</param>
		public FrmEffectSize(Font tFont, ClassInit tLanguage, ClassOptions tOptions, FrmChild tChild)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//Set font
			Font = tFont;

			//Save parameters
			m_tOptions = tOptions;

			//Assign serialized colors to form, because InitializeComponent changes these values, want to keep them
			m_tOptions.m_tFormColors.AssignColorsToForm(this);
			
			m_tLanguage = tLanguage;
			m_tChild = tChild;
			// Captured once. Later edits never change these, so ratios don't drift as the user
			// types.
			m_iWidthOld = tChild.m_iWidth;
			m_iHeightOld = tChild.m_iHeight;

			//Set controls
			m_bTextUpdate = true;
			// The lock is already set, so filling the width does not make CbbWidth_TextChanged
			// overwrite the height. The designer's "800" and "600" fired the handlers earlier
			// while m_iWidthOld was still 0, which their guards skip. Clearing SelectedIndex drops
			// any list selection before the free text is set.
			CbbWidth.SelectedIndex = -1;
			CbbWidth.Text = m_iWidthOld.ToString();
			CbbHeight.SelectedIndex = -1;
			CbbHeight.Text = m_iHeightOld.ToString();
			EdtWidthOld.Text = m_iWidthOld.ToString();
			EdtHeightOld.Text = m_iHeightOld.ToString();
			// Released only after all four boxes are filled.
			m_bTextUpdate = false;

			//Set language
			SetLanguage();
		}

		#endregion

		#region Event handlers

		/// <summary>
		/// Width has been changed
		/// </summary>
		private void CbbWidth_TextChanged(object sender, EventArgs e)
		{
			// Skipped when code is writing the text, when aspect ratio is off, when the box is
			// empty, or when the original width is 0; the last check avoids dividing by zero.
			if(!m_bTextUpdate && ChkAspectRatio.Checked == true && CbbWidth.Text != "" && m_iWidthOld > 0)
			{
				//Calculate height ratio
				double dHeightRatio = (double)m_iHeightOld / m_iWidthOld;

				//Calculate new height
				int iNewHeight = (int)(GetWidth() * dHeightRatio);

				//Set new height
				m_bTextUpdate = true;
				// Without the lock, the height change would recompute the width and truncation
				// could undo the user's typing: 801 gives a height of 600 (600.75 truncated),
				// which maps back to a width of 800.
				CbbHeight.SelectedIndex = -1;
				CbbHeight.Text = iNewHeight.ToString();
				m_bTextUpdate = false;
			}
		}

		/// <summary>
		/// Height has been changed
		/// </summary>
		private void CbbHeight_TextChanged(object sender, EventArgs e)
		{
			// Mirror of the width handler, using the width to height ratio.
			if(!m_bTextUpdate && ChkAspectRatio.Checked == true && CbbHeight.Text != "" && m_iHeightOld > 0)
			{
				//Calculate width ratio
				double dWidthRatio = (double)m_iWidthOld / m_iHeightOld;

				//Calculate new width
				int iNewWidth = (int)(GetHeight() * dWidthRatio);

				//Set new width
				m_bTextUpdate = true;
				// Locked for the same reason as in CbbWidth_TextChanged: to stop the width write
				// from recomputing the height.
				CbbWidth.SelectedIndex = -1;
				CbbWidth.Text = iNewWidth.ToString();
				m_bTextUpdate = false;
			}
		}

		/// <summary>
		/// Width Percent has been changed
		/// </summary>
		private void CbbWidthPercent_TextChanged(object sender, EventArgs e)
		{
			// Percent boxes only matter in percent mode, where the pixel boxes are disabled.
			if(!m_bTextUpdate && ChkPercent.Checked == true && CbbWidthPercent.Text != "" && m_iWidthOld > 0)
			{
				int iPercent;
				// Invalid text leaves 0, and a 0 percent is ignored below.
				int.TryParse(CbbWidthPercent.Text, out iPercent);
				if(iPercent != 0)
				{
					// The result is truncated: 800 at 150 gives 1200, and 333 at 50 gives 166.
					int iNewWidth = (int)((double)m_iWidthOld * iPercent / 100.0);

					//Set new width
					m_bTextUpdate = true;
					CbbWidth.SelectedIndex = -1;
					CbbWidth.Text = iNewWidth.ToString();
					m_bTextUpdate = false;

					//Set aspect ratio height percent
					if(ChkAspectRatio.Checked == true)
					{
						// The percent is copied under the lock so CbbHeightPercent_TextChanged
						// does not run. The height is then derived by calling CbbWidth_TextChanged
						// directly, which applies the original ratio: 800x600 at 50 gives 400x300.
						m_bTextUpdate = true;
						CbbHeightPercent.Text = CbbWidthPercent.Text;
						m_bTextUpdate = false;
						CbbWidth_TextChanged(sender, e);
					}
				}
			}
		}

		/// <summary>
		/// Height Percent has been changed
		/// </summary>
		private void CbbHeightPercent_TextChanged(object sender, EventArgs e)
		{
			if(!m_bTextUpdate && ChkPercent.Checked == true && CbbHeightPercent.Text != "" && m_iHeightOld > 0)
			{
				int iPercent;
				int.TryParse(CbbHeightPercent.Text, out iPercent);
				if(iPercent != 0)
				{
					// Same truncation as for width: 600 at 150 gives 900.
					int iNewHeight = (int)((double)m_iHeightOld * iPercent / 100.0);

					//Set new height
					m_bTextUpdate = true;
					CbbHeight.SelectedIndex = -1;
					CbbHeight.Text = iNewHeight.ToString();
					m_bTextUpdate = false;

					//Set aspect ratio width percent
					if(ChkAspectRatio.Checked == true)
					{
						// Mirror of the width case; the width comes from the new height through
						// CbbHeight_TextChanged.
						m_bTextUpdate = true;
						CbbWidthPercent.Text = CbbHeightPercent.Text;
						m_bTextUpdate = false;
						CbbHeight_TextChanged(sender, e);
					}
				}
			}
		}

		/// <summary>
		/// Percent checkbox has been clicked
		/// </summary>
		private void ChkPercent_Click(object sender, EventArgs e)
		{
			// Checked already holds the new state when Click fires. Percent mode disables the
			// pixel boxes and shows the percent boxes. Turning it off keeps the pixel values last
			// computed.
			CbbWidth.Enabled = !ChkPercent.Checked;
			CbbWidthPercent.Visible = ChkPercent.Checked;
			CbbHeight.Enabled = CbbWidth.Enabled;
			CbbHeightPercent.Visible = CbbWidthPercent.Visible;
		}

		#endregion

		#region Functions

		/// <summary>
		/// Get new width for image
		/// </summary>
		/// <returns>New width</returns>
		public int GetWidth()
		{
			//Get new width
			int iNewWidth;
			// Invalid text leaves 0, and 0 or a negative value falls back to
			// ClassOptions.PICVIEW_NEW_WIDTH.
			int.TryParse(CbbWidth.Text, out iNewWidth);
			if(iNewWidth <= 0)
			{
				iNewWidth = ClassOptions.PICVIEW_NEW_WIDTH;
			}
			return iNewWidth;
		}

		/// <summary>
		/// Get new height for image
		/// </summary>
		/// <returns>New height</returns>
		public int GetHeight()
		{
			//Get new height
			int iNewHeight;
			// Same fallback as GetWidth, using ClassOptions.PICVIEW_NEW_HEIGHT.
			int.TryParse(CbbHeight.Text, out iNewHeight);
			if(iNewHeight <= 0)
			{
				iNewHeight = ClassOptions.PICVIEW_NEW_HEIGHT;
			}
			return iNewHeight;
		}

		#endregion

		#region Language support

		/// <summary>
		/// Set language for form
		/// </summary>
		private void SetLanguage()
		{
			Text = m_tLanguage.EntryGetString("FrmEffectSize.Caption", "Change picture size");
			LblWidth.Text = m_tLanguage.EntryGetString("FrmEffectSize.LblWidth", "Width");
			LblHeight.Text = m_tLanguage.EntryGetString("FrmEffectSize.LblHeight", "Height");
			ChkAspectRatio.Text = m_tLanguage.EntryGetString("FrmEffectSize.ChkAspectRatio", "Aspect ratio");
			ChkPercent.Text = m_tLanguage.EntryGetString("FrmEffectSize.ChkPercent", "Percent");
			BtnOK.Text = m_tLanguage.EntryGetString("FrmEffectSize.BtnOK", "OK");
			BtnCancel.Text = m_tLanguage.EntryGetString("FrmEffectSize.BtnCancel", "Cancel");
		}

		#endregion

		#region Standard code from forms designer

		/// <summary>
		/// Clean up any resources being used
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer

		private System.Windows.Forms.Panel PnlBackground;
		private System.Windows.Forms.ComboBox CbbHeight;
		/// <summary>
		/// MaxLength 5 caps the typed width at five digits; the percent boxes allow four.
		/// </summary>
		private System.Windows.Forms.ComboBox CbbWidth;
		private System.Windows.Forms.CheckBox ChkAspectRatio;
		private System.Windows.Forms.Label LblHeight;
		private System.Windows.Forms.Label LblWidth;
		private System.Windows.Forms.Button BtnCancel;
		private System.Windows.Forms.Button BtnOK;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox EdtHeightOld;
		private System.Windows.Forms.TextBox EdtWidthOld;
		private System.Windows.Forms.ComboBox CbbHeightPercent;
		private System.Windows.Forms.ComboBox CbbWidthPercent;
		private System.Windows.Forms.CheckBox ChkPercent;
		private System.Windows.Forms.ColorDialog CldColor;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.PnlBackground = new System.Windows.Forms.Panel();
			this.EdtHeightOld = new System.Windows.Forms.TextBox();
			this.EdtWidthOld = new System.Windows.Forms.TextBox();
			this.CbbHeightPercent = new System.Windows.Forms.ComboBox();
			this.CbbWidthPercent = new System.Windows.Forms.ComboBox();
			this.ChkPercent = new System.Windows.Forms.CheckBox();
			this.CbbHeight = new System.Windows.Forms.ComboBox();
			this.CbbWidth = new System.Windows.Forms.ComboBox();
			this.ChkAspectRatio = new System.Windows.Forms.CheckBox();
			this.LblHeight = new System.Windows.Forms.Label();
			this.LblWidth = new System.Windows.Forms.Label();
			this.BtnCancel = new System.Windows.Forms.Button();
			this.BtnOK = new System.Windows.Forms.Button();
			this.CldColor = new System.Windows.Forms.ColorDialog();
			this.PnlBackground.SuspendLayout();
			this.SuspendLayout();
			// 
			// PnlBackground
			// 
			this.PnlBackground.BackColor = System.Drawing.Color.White;
			this.PnlBackground.Controls.Add(this.EdtHeightOld);
			this.PnlBackground.Controls.Add(this.EdtWidthOld);
			this.PnlBackground.Controls.Add(this.CbbHeightPercent);
			this.PnlBackground.Controls.Add(this.CbbWidthPercent);
			this.PnlBackground.Controls.Add(this.ChkPercent);
			this.PnlBackground.Controls.Add(this.CbbHeight);
			this.PnlBackground.Controls.Add(this.CbbWidth);
			this.PnlBackground.Controls.Add(this.ChkAspectRatio);
			this.PnlBackground.Controls.Add(this.LblHeight);
			this.PnlBackground.Controls.Add(this.LblWidth);
			this.PnlBackground.Dock = System.Windows.Forms.DockStyle.Top;
			this.PnlBackground.Location = new System.Drawing.Point(0, 0);
			this.PnlBackground.Name = "PnlBackground";
			this.PnlBackground.Size = new System.Drawing.Size(425, 124);
			this.PnlBackground.TabIndex = 0;
			// 
			// EdtHeightOld
			// 
			this.EdtHeightOld.Location = new System.Drawing.Point(345, 57);
			this.EdtHeightOld.Name = "EdtHeightOld";
			this.EdtHeightOld.ReadOnly = true;
			this.EdtHeightOld.Size = new System.Drawing.Size(64, 21);
			this.EdtHeightOld.TabIndex = 7;
			// 
			// EdtWidthOld
			// 
			this.EdtWidthOld.Location = new System.Drawing.Point(345, 24);
			this.EdtWidthOld.Name = "EdtWidthOld";
			this.EdtWidthOld.ReadOnly = true;
			this.EdtWidthOld.Size = new System.Drawing.Size(64, 21);
			this.EdtWidthOld.TabIndex = 3;
			// 
			// CbbHeightPercent
			// 
			this.CbbHeightPercent.FormattingEnabled = true;
			this.CbbHeightPercent.Items.AddRange(new object[] {
									"10",
									"20",
									"30",
									"40",
									"50",
									"60",
									"70",
									"80",
									"90",
									"100",
									"150",
									"200"});
			this.CbbHeightPercent.Location = new System.Drawing.Point(261, 57);
			this.CbbHeightPercent.MaxLength = 4;
			this.CbbHeightPercent.Name = "CbbHeightPercent";
			this.CbbHeightPercent.Size = new System.Drawing.Size(58, 23);
			this.CbbHeightPercent.TabIndex = 6;
			this.CbbHeightPercent.Visible = false;
			this.CbbHeightPercent.TextChanged += new System.EventHandler(this.CbbHeightPercent_TextChanged);
			// 
			// CbbWidthPercent
			// 
			this.CbbWidthPercent.FormattingEnabled = true;
			this.CbbWidthPercent.Items.AddRange(new object[] {
									"10",
									"20",
									"30",
									"40",
									"50",
									"60",
									"70",
									"80",
									"90",
									"100",
									"150",
									"200"});
			this.CbbWidthPercent.Location = new System.Drawing.Point(261, 24);
			this.CbbWidthPercent.MaxLength = 4;
			this.CbbWidthPercent.Name = "CbbWidthPercent";
			this.CbbWidthPercent.Size = new System.Drawing.Size(58, 23);
			this.CbbWidthPercent.TabIndex = 2;
			this.CbbWidthPercent.Visible = false;
			this.CbbWidthPercent.TextChanged += new System.EventHandler(this.CbbWidthPercent_TextChanged);
			// 
			// ChkPercent
			// 
			this.ChkPercent.AutoSize = true;
			this.ChkPercent.Location = new System.Drawing.Point(261, 94);
			this.ChkPercent.Name = "ChkPercent";
			this.ChkPercent.Size = new System.Drawing.Size(68, 19);
			this.ChkPercent.TabIndex = 9;
			this.ChkPercent.Text = "Percent";
			this.ChkPercent.UseVisualStyleBackColor = true;
			this.ChkPercent.Click += new System.EventHandler(this.ChkPercent_Click);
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
			this.CbbHeight.Location = new System.Drawing.Point(174, 57);
			this.CbbHeight.MaxLength = 5;
			this.CbbHeight.Name = "CbbHeight";
			this.CbbHeight.Size = new System.Drawing.Size(73, 23);
			this.CbbHeight.TabIndex = 5;
			this.CbbHeight.Text = "600";
			this.CbbHeight.TextChanged += new System.EventHandler(this.CbbHeight_TextChanged);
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
			this.CbbWidth.Location = new System.Drawing.Point(174, 24);
			this.CbbWidth.MaxLength = 5;
			this.CbbWidth.Name = "CbbWidth";
			this.CbbWidth.Size = new System.Drawing.Size(73, 23);
			this.CbbWidth.TabIndex = 1;
			this.CbbWidth.Text = "800";
			this.CbbWidth.TextChanged += new System.EventHandler(this.CbbWidth_TextChanged);
			// 
			// ChkAspectRatio
			// 
			this.ChkAspectRatio.AutoSize = true;
			this.ChkAspectRatio.Checked = true;
			this.ChkAspectRatio.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ChkAspectRatio.Location = new System.Drawing.Point(10, 94);
			this.ChkAspectRatio.Name = "ChkAspectRatio";
			this.ChkAspectRatio.Size = new System.Drawing.Size(121, 19);
			this.ChkAspectRatio.TabIndex = 8;
			this.ChkAspectRatio.Text = "Keep aspect ratio";
			this.ChkAspectRatio.UseVisualStyleBackColor = true;
			// 
			// LblHeight
			// 
			this.LblHeight.AutoSize = true;
			this.LblHeight.Location = new System.Drawing.Point(10, 60);
			this.LblHeight.Name = "LblHeight";
			this.LblHeight.Size = new System.Drawing.Size(43, 15);
			this.LblHeight.TabIndex = 4;
			this.LblHeight.Text = "Height";
			// 
			// LblWidth
			// 
			this.LblWidth.AutoSize = true;
			this.LblWidth.Location = new System.Drawing.Point(10, 27);
			this.LblWidth.Name = "LblWidth";
			this.LblWidth.Size = new System.Drawing.Size(38, 15);
			this.LblWidth.TabIndex = 0;
			this.LblWidth.Text = "Width";
			// 
			// BtnCancel
			// 
			this.BtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
			this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.BtnCancel.Location = new System.Drawing.Point(215, 132);
			this.BtnCancel.Name = "BtnCancel";
			this.BtnCancel.Size = new System.Drawing.Size(110, 26);
			this.BtnCancel.TabIndex = 2;
			this.BtnCancel.Text = "Cancel";
			this.BtnCancel.UseVisualStyleBackColor = true;
			// 
			// BtnOK
			// 
			this.BtnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
			this.BtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.BtnOK.Location = new System.Drawing.Point(99, 132);
			this.BtnOK.Name = "BtnOK";
			this.BtnOK.Size = new System.Drawing.Size(110, 26);
			this.BtnOK.TabIndex = 1;
			this.BtnOK.Text = "OK";
			this.BtnOK.UseVisualStyleBackColor = true;
			// 
			// FrmSize
			// 
			this.AcceptButton = this.BtnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.BtnCancel;
			this.ClientSize = new System.Drawing.Size(425, 168);
			this.Controls.Add(this.PnlBackground);
			this.Controls.Add(this.BtnCancel);
			this.Controls.Add(this.BtnOK);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmSize";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Change picture size";
			this.PnlBackground.ResumeLayout(false);
			this.PnlBackground.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		#endregion
	}
}
