using System.Drawing;
using System.Windows.Forms;

namespace PicViewer
{
    public partial class FrmRotate : Form
    {
        // Private members to hold options
        private ClassOptions m_tOptions;

        // Private members to hold language options
        private ClassInit m_tLanguage;

        // Private members to hold class for image effects processing
        private ClassPictureEffect m_tPictureEffect;

        // Private members to hold the child window
        private FrmChild m_tChild;

        // Private members to hold the image to display on rotation angle preview
        private System.Drawing.Image m_tImage;

        // Private members to keep the logic bool value to prevent cross updates
        private bool m_bAngleUpdate;

        // Constructor
        public FrmRotate(Font tFont, ClassInit tLanguage, ClassOptions tOptions, FrmChild tChild)
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
            Font = tFont;

            // Set Options
            m_tOptions = tOptions;
            m_tOptions.m_tFormColors.AssignColorsToForm(this);

            // Create a ClassPictureEffect object to process image effects
            m_tPictureEffect = new ClassPictureEffect();

            // Set Language
            m_tLanguage = tLanguage;

            // Set child
            m_tChild = tChild;

            // Init local members
            m_bAngleUpdate = false;
            m_tImage = null;

            // Generate a thumbnail image for the edit preview and atuomatically set it to the preview control
            GenerateThumbnail(true);

            // Set Language
            SetLanguage();
        }

        // Event handler for ResizeEnd event to redraw the image
        private void FrmRotate_ResizeEnd(object sender, System.EventArgs e)
        {
            // Only perform the actual resize action here (much faster and important for slow computers)
            GenerateThumbnail(false);
            GeneratePreview();
        }

        // Event handler for form closing
        private void FrmRotate_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cleanup
            if (m_tImage != null)
            {
                m_tImage.Dispose();
            }
        }

        // Method to return the selected angle (0.0 - 360.0)
        public float GetRotationAngle()
        {
            float angle;
            float.TryParse(CbbRotationAngle.Text, out angle);
            if ((angle < 0.0) || (angle > 360.0))
            {
                angle = 0.0f;
            }
            return angle;
        }

        // Event handler for track bar value changed event
        private void TrbAngle_ValueChanged(object sender, System.EventArgs e)
        {
            // Prevent cross updates
            if (m_bAngleUpdate == true) return;
            m_bAngleUpdate = true;

            CbbRotationAngle.Text = TrbAngle.Value.ToString();
            GeneratePreview();

            // Restore logic update bool
            m_bAngleUpdate = false;
        }

        // Event handler for combobox value changed event
        private void CbbRotationAngle_TextChanged(object sender, System.EventArgs e)
        {
            // Prevent cross updates
            if (m_bAngleUpdate == true) return;
            m_bAngleUpdate = true;

            TrbAngle.Value = (int)GetRotationAngle();
            GeneratePreview();

            // Restore logic update bool
            m_bAngleUpdate = false;
        }

        // Method to generate the thumbnail for the image edit preview
        private bool GenerateThumbnail(bool bSetToImageControl)
        {
            // Cleanup
            if (m_tImage != null)
            {
                m_tImage.Dispose();
                m_tImage = null;
            }

            // Then retrieve the picture from window child form
            m_tImage = m_tChild.GetImage();

            // Init the ClassPictureEffect class
            m_tPictureEffect.BackgroundColor = m_tChild.m_tPictureEdit.BackgroundColor;
            m_tPictureEffect.InitBrushes();

            // Set Image to the picture effect class for further processing
            m_tPictureEffect.SetImage(m_tImage);

            // ATTENTION: Since GetThumbnail() method does also handle the picture resize of the image, we don't need to
            // dispose and generate the rotated image first, it will be automatically processed inside GetThumbnail()

            // Clear reference
            m_tImage = null;

            // Get thumbnail and adapt to picturebox size
            if (m_tPictureEffect.GetThumbnail(ImgPreview.Width, ImgPreview.Height, true) == true)
            {
                // In case of success, retrieve the image for progressing
                m_tImage = m_tPictureEffect.GetImage();
            }

            // Set to preview control
            if (bSetToImageControl == true)
            {
                ImgPreview.Image = m_tImage;
            }

            return (m_tImage != null);
        }

        // Method to generate the rotation preview
        private void GeneratePreview()
        {
            var imgPreview = m_tImage;

            // Get the angle
            float fAngle = GetRotationAngle();

            m_tPictureEffect.SetImage(imgPreview);

            // Perform the rotation
            m_tPictureEffect.RotateByAngle(fAngle);

            // Refresh picture rotation preview
            ImgPreview.Image = m_tPictureEffect.GetBitmap();
        }

        // Method to set the language
        private void SetLanguage()
        {
            this.Text = m_tLanguage.EntryGetString("FrmRotate.Caption", "Rotate picture");
            LblRotationAngle.Text = m_tLanguage.EntryGetString("FrmRotate.LblRotationAngle", "Rotation angle");
            BtnOK.Text = m_tLanguage.EntryGetString("FrmRotate.BtnOK", "OK");
            BtnCancel.Text = m_tLanguage.EntryGetString("FrmRotate.BtnCancel", "Cancel");
        }
    }
}
