/*
 * Shows a live preview of the parent's picture rotated by a chosen angle. The picture is taken
 * from the parent FrmChild once and shrunk to a thumbnail that fits the preview box; every angle
 * change rotates a fresh copy of that thumbnail. The combo box text and the track bar mirror each
 * other, and m_bAngleUpdate stops their two change handlers from triggering each other. Resizing
 * the window rebuilds the thumbnail at the new box size. The public GetRotationAngle reads the
 * chosen angle from the combo box text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PicViewer
{
	public class FrmEffectRotate : Form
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
		/// Picture effect class
		/// </summary>
		private ClassPictureEffect m_tPictureEffect;

		/// <summary>
		/// Parent window that started this dialog
		/// </summary>
		private FrmChild m_tChild;

		/// <summary>
		/// Original picture for preview
		/// </summary>
		private Image m_tImage;

		/// <summary>
		/// Updating the rotation angle flag
		/// </summary>
		private bool m_bAngleUpdate;

		#region Initialization

		/// <summary>
		/// Constructor, initializes form
		/// </summary>
		/// <param name="tFont">Font which should be used for controls</param>
		/// <param name="tLanguage">Class which contains language support</param>
		/// <param name="tOptions">Class with program options</param>
		/// <param name="tChild">Parent window which called this dialog</param>
		public FrmEffectRotate(Font tFont, ClassInit tLanguage, ClassOptions tOptions, FrmChild tChild)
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

			//Initialise picture effect and save parameters
			m_tPictureEffect = new ClassPictureEffect();
			m_tLanguage = tLanguage;
			m_tChild = tChild;
			// Starts unlocked so that the first user change in either control is handled.
			m_bAngleUpdate = false;

			// Null here, so the first GenerateThumbnail call has nothing to dispose.
			m_tImage = null;

			//Generate thumbnail
			GenerateThumbnail(true);

			//Set Language
			SetLanguage();
		}

		/// <summary>
		/// Resize end, create smaller thumbnail image
		/// </summary>
		private void FrmEffectRotate_ResizeEnd(object sender, EventArgs e)
		{
			// The thumbnail is rebuilt for the new preview box size but not shown, because
			// GeneratePreview replaces the box image with the rotated copy straight away.
			GenerateThumbnail(false);
			GeneratePreview();
		}

		#endregion

		#region Form closing

		/// <summary>
		/// Form is closing, free the preview image
		/// </summary>
		private void FrmEffectRotate_FormClosing(object sender, FormClosingEventArgs e)
		{
			//Free image
			if(m_tImage != null)
			{
				// Only the unrotated thumbnail held in m_tImage is freed here.
				m_tImage.Dispose();
			}
		}

		/// <summary>
		/// Get rotation angle
		/// </summary>
		/// <returns>Rotation angle</returns>
		public float GetRotationAngle()
		{
			float dRotationAngle;
			// TryParse leaves 0 when the text is not a number, so empty or invalid text means no
			// rotation; for example "abc" gives 0 and "45" gives 45.
			float.TryParse(CbbRotationAngle.Text, out dRotationAngle);
			// Angles outside the track bar range of -360 to 360 become 0 rather than being
			// wrapped, so "400" gives 0. This also keeps the int cast in
			// CbbRotationAngle_TextChanged within TrbAngle's range.
			if((-360 > dRotationAngle) || (360 < dRotationAngle))
			{
				dRotationAngle = 0;
			}
			return dRotationAngle;
		}

		#endregion

		#region Event handlers

		/// <summary>
		/// Angle changed by track bar
		/// </summary>
		private void TrbAngle_ValueChanged(object sender, EventArgs e)
		{
			// The lock stops the combo text written below from running
			// CbbRotationAngle_TextChanged, which would write back to the track bar.
			if(!m_bAngleUpdate)
			{
				//Set lock
				m_bAngleUpdate = true;

				//Set angle value
				CbbRotationAngle.Text = TrbAngle.Value.ToString();

				//Generate picture preview
				GeneratePreview();

				//Clear lock
				m_bAngleUpdate = false;
			}
		}

		/// <summary>
		/// Angle text has changed
		/// </summary>
		private void CbbRotationAngle_TextChanged(object sender, EventArgs e)
		{
			// Typed text may hold fractions. For "12.7", the preview rotates by 12.7 and the track
			// bar gets 12. The lock keeps the track bar handler from then overwriting the typed
			// text with "12".
			if(!m_bAngleUpdate)
			{
				//Set lock
				m_bAngleUpdate = true;

				//Set angle value
				TrbAngle.Value = (int)GetRotationAngle();

				//Generate picture preview
				GeneratePreview();

				//Clear lock
				m_bAngleUpdate = false;
			}
		}

		#endregion

		#region Functions

		/// <summary>
		/// Generates picture thumbnail
		/// </summary>
		/// <param name="bSetToImageControl">True if thumbnail image must be set to ImgPreview control</param>
		/// <returns>True: Image is valid</returns>
		private bool GenerateThumbnail(bool bSetToImageControl)
		{
			//Dispose old image
			if(m_tImage != null)
			{
				// The previous thumbnail is released before a new picture is fetched, so repeated
				// resizes don't pile up images.
				m_tImage.Dispose();
				m_tImage = null;
			}

			//Generate image thumbnail and convert it to bitmap
			m_tImage = m_tChild.GetImage();
			m_tPictureEffect.BackgroundColor = m_tChild.m_tPictureEdit.BackgroundColor;
			m_tPictureEffect.InitBrushes();
			m_tPictureEffect.SetImage(m_tImage);
			// Cleared after the picture is handed to the effect, so that if thumbnail creation
			// fails the method returns false and the preview has no image.
			m_tImage = null;
			// The thumbnail is sized to the preview box's current size, which is why a window
			// resize calls this again.
			if(m_tPictureEffect.GetThumbnail(ImgPreview.Width, ImgPreview.Height, true))
			{
				// On success m_tImage is the unrotated thumbnail. GeneratePreview loads it into
				// the effect again before every rotation, so rotations never stack.
				m_tImage = m_tPictureEffect.GetImage();
			}

			//Set the image to control
			if(bSetToImageControl == true)
			{
				// The constructor passes true to show the unrotated thumbnail at once. The resize
				// handler passes false because the rotated preview follows.
				ImgPreview.Image = m_tImage;
			}

			//Return flag
			return m_tImage != null;
		}

		/// <summary>
		/// Generate preview of rotated picture
		/// </summary>
		private void GeneratePreview()
		{
			//Get rotation angle
			float dRotationAngle = GetRotationAngle();

			//Start with clean image
			m_tPictureEffect.SetImage(m_tImage);

			//Rotate picture
			m_tPictureEffect.RotateByAngle(dRotationAngle);

			//Show rotated image
			ImgPreview.Image = m_tPictureEffect.GetBitmap();
		}

		#endregion

		#region Language support

		/// <summary>
		/// Set language for form
		/// </summary>
		private void SetLanguage()
		{
			Text = m_tLanguage.EntryGetString("FrmEffectRotate.Caption", "Rotate picture");
			LblRotationAngle.Text = m_tLanguage.EntryGetString("FrmEffectRotate.LblRotationAngle", "Rotation angle");
			BtnOK.Text = m_tLanguage.EntryGetString("FrmEffectRotate.BtnOK", "OK");
			BtnCancel.Text = m_tLanguage.EntryGetString("FrmEffectRotate.BtnCancel", "Cancel");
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

		/// <summary>
		/// Controls on form
		/// </summary>
		private System.Windows.Forms.Panel PnlBackground;
		private System.Windows.Forms.Button BtnCancel;
		private System.Windows.Forms.Button BtnOK;
		/// <summary>
		/// Its text holds the angle that counts; TrbAngle mirrors it in whole degrees.
		/// </summary>
		private System.Windows.Forms.ComboBox CbbRotationAngle;
		/// <summary>
		/// The range of -360 to 360 matches the bounds checked in GetRotationAngle.
		/// </summary>
		private System.Windows.Forms.TrackBar TrbAngle;
		private System.Windows.Forms.Label LblRotationAngle;
		private System.Windows.Forms.PictureBox ImgPreview;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.PnlBackground = new System.Windows.Forms.Panel();
			this.CbbRotationAngle = new System.Windows.Forms.ComboBox();
			this.TrbAngle = new System.Windows.Forms.TrackBar();
			this.LblRotationAngle = new System.Windows.Forms.Label();
			this.BtnCancel = new System.Windows.Forms.Button();
			this.BtnOK = new System.Windows.Forms.Button();
			this.ImgPreview = new System.Windows.Forms.PictureBox();
			this.PnlBackground.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.TrbAngle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ImgPreview)).BeginInit();
			this.SuspendLayout();
			// 
			// PnlBackground
			// 
			this.PnlBackground.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
			this.PnlBackground.BackColor = System.Drawing.Color.White;
			this.PnlBackground.Controls.Add(this.CbbRotationAngle);
			this.PnlBackground.Controls.Add(this.TrbAngle);
			this.PnlBackground.Controls.Add(this.LblRotationAngle);
			this.PnlBackground.Controls.Add(this.ImgPreview);
			this.PnlBackground.Location = new System.Drawing.Point(0, 0);
			this.PnlBackground.Name = "PnlBackground";
			this.PnlBackground.Size = new System.Drawing.Size(574, 198);
			this.PnlBackground.TabIndex = 0;
			// 
			// CbbRotationAngle
			// 
			this.CbbRotationAngle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.CbbRotationAngle.FormattingEnabled = true;
			this.CbbRotationAngle.Items.AddRange(new object[] {
									"-315",
									"-270",
									"-225",
									"-180",
									"-135",
									"-90",
									"-45",
									"0",
									"45",
									"90",
									"135",
									"180",
									"225",
									"270",
									"315",
									"360"});
			this.CbbRotationAngle.Location = new System.Drawing.Point(505, 81);
			this.CbbRotationAngle.Name = "CbbRotationAngle";
			this.CbbRotationAngle.Size = new System.Drawing.Size(61, 23);
			this.CbbRotationAngle.TabIndex = 2;
			this.CbbRotationAngle.Text = "0";
			this.CbbRotationAngle.TextChanged += new System.EventHandler(this.CbbRotationAngle_TextChanged);
			// 
			// TrbAngle
			// 
			this.TrbAngle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.TrbAngle.Location = new System.Drawing.Point(188, 81);
			this.TrbAngle.Maximum = 360;
			this.TrbAngle.Minimum = -360;
			this.TrbAngle.Name = "TrbAngle";
			this.TrbAngle.Size = new System.Drawing.Size(311, 45);
			this.TrbAngle.TabIndex = 1;
			this.TrbAngle.TickFrequency = 10;
			this.TrbAngle.ValueChanged += new System.EventHandler(this.TrbAngle_ValueChanged);
			// 
			// LblRotationAngle
			// 
			this.LblRotationAngle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.LblRotationAngle.AutoSize = true;
			this.LblRotationAngle.Location = new System.Drawing.Point(188, 48);
			this.LblRotationAngle.Name = "LblRotationAngle";
			this.LblRotationAngle.Size = new System.Drawing.Size(38, 15);
			this.LblRotationAngle.TabIndex = 0;
			this.LblRotationAngle.Text = "Angle";
			// 
			// BtnCancel
			// 
			this.BtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
			this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.BtnCancel.Location = new System.Drawing.Point(293, 204);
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
			this.BtnOK.Location = new System.Drawing.Point(177, 204);
			this.BtnOK.Name = "BtnOK";
			this.BtnOK.Size = new System.Drawing.Size(110, 26);
			this.BtnOK.TabIndex = 1;
			this.BtnOK.Text = "OK";
			this.BtnOK.UseVisualStyleBackColor = true;
			// 
			// ImgPreview
			// 
			this.ImgPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ImgPreview.Location = new System.Drawing.Point(12, 12);
			this.ImgPreview.Name = "ImgPreview";
			this.ImgPreview.Size = new System.Drawing.Size(170, 170);
			this.ImgPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.ImgPreview.TabIndex = 0;
			this.ImgPreview.TabStop = false;
			// 
			// FrmEffectRotate
			// 
			this.AcceptButton = this.BtnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.BtnCancel;
			this.ClientSize = new System.Drawing.Size(574, 242);
			this.Controls.Add(this.BtnCancel);
			this.Controls.Add(this.BtnOK);
			this.Controls.Add(this.PnlBackground);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(400, 200);
			this.Name = "FrmEffectRotate";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Rotate picture";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmEffectRotate_FormClosing);
			this.ResizeEnd += new System.EventHandler(this.FrmEffectRotate_ResizeEnd);
			this.PnlBackground.ResumeLayout(false);
			this.PnlBackground.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.TrbAngle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ImgPreview)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		#endregion
	}
}
