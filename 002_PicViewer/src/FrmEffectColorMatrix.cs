/*
 * Edits a 5×5 GDI+ colour matrix held as the text of 25 combo boxes and shows its effect on a
 * small copy of the active picture. Five lists hold the boxes, one list per matrix row.
 * GetColorMatrix reads the boxes into a ColorMatrix and SetColorMatrix writes one back. Every text
 * change rebuilds the preview unless m_bRangeUpdate is set, which is how bulk writes from
 * defaults, files and presets are held back to a single rebuild at the end. GenerateThumbnail
 * fetches the child's image, sizes ImgPreview and makes the preview source. Once per dialog it
 * also builds eight preset thumbnails whose matrices are kept in the same order as their picture
 * boxes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Windows.Forms;

namespace PicViewer
{
    public partial class FrmEffectColorMatrix : Form
    {
        #region Constructor

        /// <summary>
        /// The order of steps matters here. The control lists must exist before InitComboBoxes
        /// indexes them. The designer has already wired the TextChanged handlers, so the combo
        /// setup relies on m_bRangeUpdate to avoid building previews before any image is loaded.
        /// </summary>
        public FrmEffectColorMatrix(Font tFont, ClassInit tLanguage, ClassOptions tOptions, FrmChild tChild)
        {
            InitializeComponent();

            Font                = tFont;
            m_tOptions          = tOptions;
            m_tOptions.m_tFormColors.AssignColorsToForm(this);
            m_tPictureEffect    = new ClassPictureEffect();
            m_tLanguage         = tLanguage;
            m_tChild            = tChild;

            // Each list is one matrix row, and its index is the column, so m_tlCbbRed[i] maps to
            // ColorMatrix.Matrix0i and m_tlCbbTranslation[i] maps to Matrix4i.
            m_tlCbbRed          = new List<ComboBox>    { CbbRed01, CbbRed02, CbbRed03, CbbRed04, CbbRed05 };
            m_tlCbbGreen        = new List<ComboBox>    { CbbGreen01, CbbGreen02, CbbGreen03, CbbGreen04, CbbGreen05 };
            m_tlCbbBlue         = new List<ComboBox>    { CbbBlue01, CbbBlue02, CbbBlue03, CbbBlue04, CbbBlue05 };
            m_tlCbbAlpha        = new List<ComboBox>    { CbbAlpha01, CbbAlpha02, CbbAlpha03, CbbAlpha04, CbbAlpha05 };
            m_tlCbbTranslation  = new List<ComboBox>    { CbbTranslation01, CbbTranslation02, CbbTranslation03, CbbTranslation04, CbbTranslation05 };
            // This order must match m_tlPresetMatrixes, because ImgPreset1_Click turns the clicked
            // box's index straight into a matrix index.
            m_tlImgPreset       = new List<PictureBox>  { ImgPreset1, ImgPreset2, ImgPreset3, ImgPreset4, ImgPreset5, ImgPreset6, ImgPreset7, ImgPreset8 };

            m_bRangeUpdate      = false;

            // FormClosing and GenerateThumbnail test these for null. While m_tlPresetMatrixes is
            // null, preset clicks do nothing.
            m_tImage            = null;
            m_tImagePresetThumbnail = null;
            m_tlPresetMatrixes  = null;

            // The boxes are first all set to "0" and then get 1 on the diagonal, giving the
            // identity matrix, so the first preview looks like the original picture.
            InitComboBoxes();
            InitComboBoxesDefaults();
            
            // Passing true puts the unfiltered thumbnail into ImgPreview. No matrix is applied
            // yet, but for the identity matrix the result would look the same.
            GenerateThumbnail(true);
            SetLanguage();
        }

        #endregion

        #region private methods

        /// <summary>
        /// Init combo boxes
        /// </summary>
        private void InitComboBoxes()
        {           
            // These are only suggestions in the drop-down. The boxes stay editable, so any typed
            // text reaches StringToFloat. It is parsed with the invariant culture, which means the
            // decimal point is always a dot.
            List<string> tlFloats   = new List<string> { "0", "0.1", "0.2", "0.5", "1", "1.1", "1.2", "2" };
            
            // update startet
            m_bRangeUpdate = true;

            // Each of the 25 boxes ends up with these 8 items and the text "0". The flag stops
            // these writes from triggering a preview.
            for (int i = 0; i < 5; i++)
            {
                foreach (string sStep in tlFloats)
                {
                    m_tlCbbRed[i].Items.Add(sStep);
                    m_tlCbbRed[i].Text          = "0";
                    m_tlCbbGreen[i].Items.Add(sStep);
                    m_tlCbbGreen[i].Text        = "0";
                    m_tlCbbBlue[i].Items.Add(sStep);
                    m_tlCbbBlue[i].Text         = "0";
                    m_tlCbbAlpha[i].Items.Add(sStep);
                    m_tlCbbAlpha[i].Text        = "0";
                    m_tlCbbTranslation[i].Items.Add(sStep);
                    m_tlCbbTranslation[i].Text  = "0";
                }
            }
            
            // update finished
            m_bRangeUpdate = false;
        }

        /// <summary>
        /// Init combo box default values
        /// </summary>
        private void InitComboBoxesDefaults()
        {
            //-- update start --//
            m_bRangeUpdate = true;

            // Ones on the diagonal make the identity: every pixel maps to itself. Matrix44, the
            // translation row's last cell, is the homogeneous term and stays 1 in normal use.
            m_tlCbbRed[0].Text          = "1";
            m_tlCbbGreen[1].Text        = "1";
            m_tlCbbBlue[2].Text         = "1";
            m_tlCbbAlpha[3].Text        = "1";
            m_tlCbbTranslation[4].Text  = "1";

            //-- update end --//
            m_bRangeUpdate = false;
        }

        /// <summary>
        /// Resize was finished
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmEffectColorMatrix_ResizeEnd(object sender, EventArgs e)
        {
            // scale preview
            GenerateThumbnail(false);

            // generate preview image
            GeneratePreview();
        }

        /// <summary>
        /// Form closing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmEffectColorMatrix_FormClosing(object sender, FormClosingEventArgs e)
        {
            // These two images are created by this dialog's own calls, so the dialog releases them
            // when it closes.
            if (m_tImage != null)
                m_tImage.Dispose();

            if (m_tImagePresetThumbnail != null)
                m_tImagePresetThumbnail.Dispose();

            if (m_tlPresetMatrixes != null)
                m_tlPresetMatrixes.Clear();
        }

        /// <summary>
        /// Menu file clicked
        /// </summary>
        private void MenOpen_Click(object sender, EventArgs e)
        {
            // Keys are built in the order red0, green0, blue0, alpha0, translation0, red1 and so
            // on. Key "greenN" therefore sits at index N*5+1; for example, "green2" is at 11 and
            // lands in m_tlCbbGreen[2].
            List<string> tlValues   = new List<string>();
            string[] sValues        = new string[25];
                                    
            if (OpdOpen.ShowDialog() == DialogResult.OK)
            {
                // update start
                m_bRangeUpdate = true;

                for (int i = 0; i < 5; i++)
                {
                    tlValues.Add("red" + i.ToString());
                    tlValues.Add("green" + i.ToString());
                    tlValues.Add("blue" + i.ToString());
                    tlValues.Add("alpha" + i.ToString());
                    tlValues.Add("translation" + i.ToString());
                }

                // LoadCustomFile fills sValues through the ref parameter, keyed in the order of
                // tlValues. A value that later fails to parse simply reads as 0 in GetColorMatrix.
                m_tOptions.LoadCustomFile(OpdOpen.FileName, tlValues.ToArray(), ref sValues);
                
                for (int i = 0; i < 5; i++)
                {
                    // All 25 writes happen with the flag set, so the preview is rebuilt once after
                    // the loop instead of 25 times.
                    m_tlCbbRed[i].Text          = sValues[(i * 5)];
                    m_tlCbbGreen[i].Text        = sValues[(i * 5) + 1];
                    m_tlCbbBlue[i].Text         = sValues[(i * 5) + 2];
                    m_tlCbbAlpha[i].Text        = sValues[(i * 5) + 3];
                    m_tlCbbTranslation[i].Text  = sValues[(i * 5) + 4];
                }


                // update end
                m_bRangeUpdate = false;

                // generate preview image
                GeneratePreview();
            }
        }

        /// <summary>
        /// Menu file clicked
        /// </summary>
        private void MenSaveAs_Click(object sender, EventArgs e)
        {
            // This uses the same key layout as MenOpen_Click, so a saved file reloads into the
            // same boxes.
            List<string> tlValues   = new List<string>();
            string[] sValues        = new string[25];

            // init
            for (int i = 0; i < 5; i++)
            {
                tlValues.Add("red" + i.ToString());
                tlValues.Add("green" + i.ToString());
                tlValues.Add("blue" + i.ToString());
                tlValues.Add("alpha" + i.ToString());
                tlValues.Add("translation" + i.ToString());
            }
            
            if (SvdSave.ShowDialog() == DialogResult.OK)
            {
                for (int i = 0; i < 5; i++)
                {
                    // Box texts are saved exactly as typed, not normalised, so unparsable text is
                    // written as it is and reads back as 0.
                    sValues[(i * 5)]        = m_tlCbbRed[i].Text;
                    sValues[(i * 5) + 1]    = m_tlCbbGreen[i].Text;
                    sValues[(i * 5) + 2]    = m_tlCbbBlue[i].Text;
                    sValues[(i * 5) + 3]    = m_tlCbbAlpha[i].Text;
                    sValues[(i * 5) + 4]    = m_tlCbbTranslation[i].Text;
                }

                m_tOptions.SaveCustomFile(SvdSave.FileName, tlValues.ToArray(), sValues);
            }
        }

        /// <summary>
        /// Value changed
        /// </summary>
        private void CbbRed01_TextChanged(object sender, EventArgs e)
        {
            // The designer wires all 25 boxes to this one handler, so every keystroke in any box
            // rebuilds the preview unless a bulk update is in progress.
            if (!m_bRangeUpdate)
            {
                // generate preview image
                GeneratePreview();
            }
        }

        /// <summary>
        /// A preset thumbnail was clicked
        /// </summary>
        private void ImgPreset1_Click(object sender, EventArgs e)
        {
            // check resources
            if (m_tlPresetMatrixes == null)
                return;

            // All eight thumbnails share this handler. The sender is matched by reference against
            // m_tlImgPreset, and its index selects the matrix; for example, ImgPreset3 gives index
            // 2, the sepia matrix. Any exception is discarded, so a click never shows an error.
            try
            {
                // find clicked preset
                for (int i=0; i < m_tlImgPreset.Count; i++)
                {
                    if (sender == m_tlImgPreset[i])
                    {
                        // SetColorMatrix writes the boxes with the flag set and does not rebuild
                        // the preview itself, which is why GeneratePreview follows.
                        SetColorMatrix(m_tlPresetMatrixes[i]);
                        break;
                    }                        
                }
                
                // generate preview image
                GeneratePreview();
            }
            catch (Exception)
            {
            }
            finally
            { }
        }

        /// <summary>
        /// Generate ColorMatrix from form
        /// </summary>
        /// <returns></returns>
        public ColorMatrix GetColorMatrix()
        {
            // construct values
            float[][] fColors      = new float[5][];

            // red colors
            float[] fRed = new float[5];
            // fColors[row][column] mirrors the box grid. Under GDI+ rules, the new red is r*M00 +
            // g*M10 + b*M20 + a*M30 + M40. So row k says how much input component k adds to each
            // output, and the translation row adds a fixed share of full scale; for example, 0.2
            // in column 0 adds about 51 out of 255 to red.
            for (int i=0; i < 5; i++)
            {
                fRed[i] = StringToFloat(m_tlCbbRed[i].Text);
            }
            fColors[0] = fRed;

            // green colors
            float[] fGreen = new float[5];
            for (int i = 0; i < 5; i++)
            {
                fGreen[i] = StringToFloat(m_tlCbbGreen[i].Text);
            }
            fColors[1] = fGreen;

            // blue colors
            float[] fBlue = new float[5];
            for (int i = 0; i < 5; i++)
            {
                fBlue[i] = StringToFloat(m_tlCbbBlue[i].Text);
            }
            fColors[2] = fBlue;

            // alpha colors
            float[] fAlpha = new float[5];
            for (int i = 0; i < 5; i++)
            {
                fAlpha[i] = StringToFloat(m_tlCbbAlpha[i].Text);
            }
            fColors[3] = fAlpha;

            // translation colors
            float[] fTranslation = new float[5];
            for (int i = 0; i < 5; i++)
            {
                fTranslation[i] = StringToFloat(m_tlCbbTranslation[i].Text);
            }
            fColors[4] = fTranslation;

            // generate color matrix
            return new ColorMatrix(fColors);
        }

        /// <summary>
        /// Apply color matriy to form
        /// </summary>
        /// <param name="tMatrix">Color matrix</param>
        /// <returns></returns>
        public bool SetColorMatrix(ColorMatrix tMatrix)
        {
            // check color matrix
            if (tMatrix == null)
                return false;

            // update should be done currently
            m_bRangeUpdate = true;

            // update combo boxes
            List<float> fVars;

            // red
            fVars = new List<float> { tMatrix.Matrix00, tMatrix.Matrix01, tMatrix.Matrix02, tMatrix.Matrix03, tMatrix.Matrix04 };
            for (int i = 0; i < 5; i++)
            {
                // Invariant formatting writes 0.3f as "0.3" even under a culture that uses a
                // decimal comma, so the text round-trips through StringToFloat.
                m_tlCbbRed[i].Text = FloatToString(fVars[i]);
            }

            // green
            fVars = new List<float> { tMatrix.Matrix10, tMatrix.Matrix11, tMatrix.Matrix12, tMatrix.Matrix13, tMatrix.Matrix14 };
            for (int i = 0; i < 5; i++)
            {
                m_tlCbbGreen[i].Text = FloatToString(fVars[i]);
            }

            // blue
            fVars = new List<float> { tMatrix.Matrix20, tMatrix.Matrix21, tMatrix.Matrix22, tMatrix.Matrix23, tMatrix.Matrix24 };
            for (int i = 0; i < 5; i++)
            {
                m_tlCbbBlue[i].Text = FloatToString(fVars[i]);
            }

            // alpha
            fVars = new List<float> { tMatrix.Matrix30, tMatrix.Matrix31, tMatrix.Matrix32, tMatrix.Matrix33, tMatrix.Matrix34 };
            for (int i = 0; i < 5; i++)
            {
                m_tlCbbAlpha[i].Text = FloatToString(fVars[i]);
            }

            // translation
            fVars = new List<float> { tMatrix.Matrix40, tMatrix.Matrix41, tMatrix.Matrix42, tMatrix.Matrix43, tMatrix.Matrix44 };
            for (int i = 0; i < 5; i++)
            {
                m_tlCbbTranslation[i].Text = FloatToString(fVars[i]);
            }

            // update finished
            m_bRangeUpdate = false;
            // The result is false only for a null matrix. The preview is not rebuilt here, so
            // callers must call GeneratePreview themselves.
            return true;
        }

        /// <summary>
        /// Convert string to float
        /// </summary>
        /// <param name="sValue"></param>
        /// <returns></returns>
        private float StringToFloat(string sValue)
        {
            try
            {
                // The invariant culture takes a comma as a group separator, so "0,5" reads as 5.
                return (Convert.ToSingle(sValue, CultureInfo.InvariantCulture));
            }
            catch (Exception)
            {
                // Empty or partial input such as "-" or "abc" becomes 0 instead of stopping the
                // preview.
                return (0);
            }
            finally
            { }
        }

        /// <summary>
        /// Convert float to string
        /// </summary>
        /// <param name="fValue"></param>
        /// <returns></returns>
        private string FloatToString(float fValue)
        {
            try
            {
                return (Convert.ToString(fValue, CultureInfo.InvariantCulture));
            }
            catch (Exception)
            {
                // The fallback text is "0", so the box still holds parsable text.
                return (Convert.ToString(0, CultureInfo.InvariantCulture));
            }
            finally
            { }
        }

        /// <summary>
        /// Generate thumbnail
        /// </summary>
        /// <param name="bSetToImageControl">Set to Image Control</param>
        private bool GenerateThumbnail(bool bSetToImageControl)
        {
            // close current image
            if (m_tImage != null)
            {
                // A fresh image is fetched on every call, including after a resize, so the preview
                // follows the child's current picture. The previous copy is disposed first.
                m_tImage.Dispose();
                m_tImage = null;
            }

            // get active image
            m_tImage = m_tChild.GetImage();

            // scale preview
            ScalePreview();
            
            // set background color
            m_tPictureEffect.BackgroundColor = m_tChild.m_tPictureEdit.BackgroundColor;
            // The background colour is copied from the child's edit settings before InitBrushes.
            m_tPictureEffect.InitBrushes();

            // set image to tmp
            m_tPictureEffect.SetImage(m_tImage);
            // The field is cleared after SetImage. If GetThumbnail fails, it stays null and the
            // method returns false.
            m_tImage = null;

            // get preview image
            if (m_tPictureEffect.GetThumbnail(ImgPreview.Width, ImgPreview.Height, true))
            {
                // From here on, m_tImage is the thumbnail-size source that GeneratePreview filters
                // each time. The matrix is therefore only ever applied to this small copy, not to
                // the full picture.
                m_tImage = m_tPictureEffect.GetImage();
            }
            

            // set image    
            if (bSetToImageControl)
                ImgPreview.Image = m_tImage;


            // Presets are built only once per dialog. Their boxes have a fixed 65×65 size, so a
            // resize does not need to rebuild them.
            if (m_tImagePresetThumbnail == null)
            {
                // generate preset thumbnail
                GeneratePresetsThumbnail();
            }

            // check image
            return (m_tImage != null);
        }

        /// <summary>
        /// Scale preview image size
        /// </summary>
        private bool ScalePreview()
        {
            // check resources
            if (m_tImage == null)
                return false;


            // aspect fit preview
            // thumbnails should be quadratic
            if (PnlPreview.Width > PnlPreview.Height)
            {
                // The first block squares the box to the panel's shorter side. The block that
                // follows overrides this for non-square images, so the square result survives only
                // when the image's width equals its height.
                ImgPreview.Height   = PnlPreview.Height;
                ImgPreview.Width    = ImgPreview.Height;
            }
            else if (PnlPreview.Height > PnlPreview.Width)
            {
                ImgPreview.Width    = PnlPreview.Width;
                ImgPreview.Height   = ImgPreview.Width;
            }
            else
            {
                ImgPreview.Width    = PnlPreview.Width;
                ImgPreview.Height   = PnlPreview.Height;
            }

            // width > height
            if (m_tImage.Width > m_tImage.Height)
            {
                // Example: with a 300×170 panel and a 400×300 image, the width is 300 and the
                // height 225. That exceeds 170, so the height becomes 170 and the width
                // (int)(170*4/3) = 226.
                ImgPreview.Width    = PnlPreview.Width;
                ImgPreview.Height   = (int) (ImgPreview.Width * ((double) m_tImage.Height / m_tImage.Width));

                // check bottom
                if (ImgPreview.Height > PnlPreview.Height)
                {
                    ImgPreview.Height = PnlPreview.Height;
                    ImgPreview.Width  = (int)(ImgPreview.Height * ((double)m_tImage.Width / m_tImage.Height));
                }
            }
            // width < height
            else if (m_tImage.Width < m_tImage.Height)
            {
                // Example: with a 170×170 panel and a 200×400 image, the height is 170 and the
                // width 85, and no clamp is needed.
                ImgPreview.Height   = PnlPreview.Height;
                ImgPreview.Width    = (int) (ImgPreview.Height * ((double) m_tImage.Width / m_tImage.Height));

                // check bottom
                if (ImgPreview.Width > PnlPreview.Width)
                {
                    ImgPreview.Width    = PnlPreview.Width;
                    ImgPreview.Height   = (int)(ImgPreview.Width * ((double)m_tImage.Height / m_tImage.Width));
                }
            }
            
            // reorder
            ImgPreview.Top  = (int)((PnlPreview.Height - ImgPreview.Height) / 2.0);
            // Both offsets centre the box and are truncated. In the 200×400 example, Left =
            // (int)(85/2.0) = 42.
            ImgPreview.Left = (int)((PnlPreview.Width - ImgPreview.Width) / 2.0);

            // The result is false only when there is no image. Otherwise the box has been sized
            // and centred.
            return true;
        }

        /// <summary>
        /// Generate preview
        /// </summary>
        private void GeneratePreview()
        {
            // set image to tmp
            m_tPictureEffect.SetImage(m_tImage);

            // apply effect
            ColorMatrix tMatrix = GetColorMatrix();

            // set preview image
            if (tMatrix != null)
            {
                // apply color matrix
                m_tPictureEffect.ApplyColorMatrix(tMatrix);

                // cleanup
                tMatrix = null;

                // force garbage collection
                GC.Collect();
            }           

            // update preview
            ImgPreview.Image = m_tPictureEffect.GetBitmap();
        }

        /// <summary>
        /// Generate presets thumbnail
        /// </summary>
        private void GeneratePresetsThumbnail()
        {
            // generate thumbnail
            int iWidth  = ImgPreset1.Width;
            // The size starts from ImgPreset1, which the designer makes 65×65. Only the shorter
            // side shrinks, so the thumbnail keeps the image's proportions.
            int iHeight = ImgPreset1.Height;

            // getactive image
            m_tImagePresetThumbnail = m_tChild.GetImage();
            
            // aspect fit preview
            // thumbnails should be quadratic
            // width > height
            if (m_tImagePresetThumbnail.Width > m_tImagePresetThumbnail.Height)
            {
                // Example: a 400×300 image gives a height of (int)(65*0.75) = 48, so the thumbnail
                // is 65×48.
                iHeight = (int) (iWidth * ((double) m_tImagePresetThumbnail.Height / m_tImagePresetThumbnail.Width));
            }
            // width < height
            else if (m_tImagePresetThumbnail.Width < m_tImagePresetThumbnail.Height)
            {
                // Example: a 300×400 image gives a width of (int)(65*0.75) = 48, so the thumbnail
                // is 48×65.
                iWidth = (int)(iHeight * ((double)m_tImagePresetThumbnail.Width / m_tImagePresetThumbnail.Height));
            }

            // set image to tmp
            m_tPictureEffect.InitBrushes();
            // If GetThumbnail fails below, GeneratePresets is not called. m_tlPresetMatrixes then
            // stays null, and preset clicks are ignored for the rest of the dialog.
            m_tPictureEffect.SetImage(m_tImagePresetThumbnail);

            // get thumbnail
            if (m_tPictureEffect.GetThumbnail(iWidth, iHeight, true))
            {
                // get thumbnail image
                m_tImagePresetThumbnail = m_tPictureEffect.GetImage();

                // set effect images
                GeneratePresets();
            }
        }

        /// <summary>
        /// Generate preset images
        /// </summary>
        private bool GeneratePresets()
        {
            // check resources
            if (m_tImagePresetThumbnail == null)
                return false;


            // init
            m_tlPresetMatrixes = new List<ColorMatrix>();
            // Index 0 is the identity (ColorMatrix's default constructor), so list indexes line up
            // with ImgPreset1 to ImgPreset8. Clicking the first thumbnail resets the boxes.
            m_tlPresetMatrixes.Add(new ColorMatrix());

            // init preview
            m_tPictureEffect.SetImage(m_tImagePresetThumbnail);
            // No matrix is applied, so the first thumbnail shows the picture unchanged.
            ImgPreset1.Image = m_tPictureEffect.GetBitmap();


            // preset #1
            m_tPictureEffect.SetImage(m_tImagePresetThumbnail);
            // Each preset calls SetImage on m_tImagePresetThumbnail first, so every matrix starts
            // from the same source rather than from the previous preset's result.
            m_tlPresetMatrixes.Add(m_tPictureEffect.GetColorMatrixGrayscale());
            // The matrix is applied from the list entry, so the thumbnail and a later click use
            // the same matrix object.
            m_tPictureEffect.ApplyColorMatrix(m_tlPresetMatrixes[1]);
            ImgPreset2.Image = m_tPictureEffect.GetBitmap();


            // preset #2
            m_tPictureEffect.SetImage(m_tImagePresetThumbnail);
            m_tlPresetMatrixes.Add(m_tPictureEffect.GetColorMatrixSepia());
            m_tPictureEffect.ApplyColorMatrix(m_tlPresetMatrixes[2]);
            ImgPreset3.Image = m_tPictureEffect.GetBitmap();


            // preset #3
            m_tPictureEffect.SetImage(m_tImagePresetThumbnail);
            m_tlPresetMatrixes.Add(m_tPictureEffect.GetColorMatrixThe70s());
            m_tPictureEffect.ApplyColorMatrix(m_tlPresetMatrixes[3]);
            ImgPreset4.Image = m_tPictureEffect.GetBitmap();


            // preset #4
            m_tPictureEffect.SetImage(m_tImagePresetThumbnail);
            // This mixes red and green. New R = r + 0.2g and new G = 0.2r + g; for example, (100,
            // 50) becomes (110, 70), with blue and alpha unchanged.
            ColorMatrix tMatrix = new ColorMatrix(new[]
                    {
                        new[] {1f, 0.2f, 0f, 0f, 0f},
                        new[] {0.2f, 1f, 0f, 0f, 0f},
                        new[] {0f, 0f, 1f, 0f, 0f},
                        new[] {0f, 0f, 0f, 1f, 0f},
                        new[] {0f, 0f, 0f, 0f, 1f}
                    }
            );
            m_tlPresetMatrixes.Add(tMatrix);
            m_tPictureEffect.ApplyColorMatrix(m_tlPresetMatrixes[4]);
            ImgPreset5.Image = m_tPictureEffect.GetBitmap();


            // preset #5
            m_tPictureEffect.SetImage(m_tImagePresetThumbnail);
            m_tlPresetMatrixes.Add(m_tPictureEffect.GetColorMatrixPolaroid());
            m_tPictureEffect.ApplyColorMatrix(m_tlPresetMatrixes[5]);
            ImgPreset6.Image = m_tPictureEffect.GetBitmap();


            // preset #6
            m_tPictureEffect.SetImage(m_tImagePresetThumbnail);
            m_tlPresetMatrixes.Add(m_tPictureEffect.GetColorMatrixBlackAndWhite());
            m_tPictureEffect.ApplyColorMatrix(m_tlPresetMatrixes[6]);
            ImgPreset7.Image = m_tPictureEffect.GetBitmap();


            // preset #7
            m_tPictureEffect.SetImage(m_tImagePresetThumbnail);
            // Blue is scaled by 0.7, and the translation row adds 0.3 of full scale to it. Blue 0
            // becomes about 77, and blue 255 stays 255.
            tMatrix = new ColorMatrix(new[]
                    {
                        new[] {1f, 0f, 0f, 0f, 0f},
                        new[] {0f, 1f, 0f, 0f, 0f},
                        new[] {0f, 0f, 0.7f, 0f, 0f},
                        new[] {0f, 0f, 0f, 1f, 0f},
                        new[] {0f, 0f, 0.3f, 0f, 1f}
                    }
            );
            m_tlPresetMatrixes.Add(tMatrix);
            m_tPictureEffect.ApplyColorMatrix(m_tlPresetMatrixes[7]);
            ImgPreset8.Image = m_tPictureEffect.GetBitmap();

            // The result is false only when no preset thumbnail exists.
            return true;
        }

        /// <summary>
        /// Set Language
        /// </summary>
        private void SetLanguage()
        {
            // Each lookup has an English default, used when the language data holds no entry for
            // the key.
            Text            = m_tLanguage.EntryGetString("FrmEffectColorMatrix.Caption", "Color matrix");

            MenFile.Text    = m_tLanguage.EntryGetString("FrmEffectColorMatrix.MenFile", "File");
            MenOpen.Text    = m_tLanguage.EntryGetString("FrmEffectColorMatrix.MenOpen", "Open");
            MenSaveAs.Text  = m_tLanguage.EntryGetString("FrmEffectColorMatrix.MenSaveAs", "Save as");
            LblRed.Text     = m_tLanguage.EntryGetString("FrmEffectColorMatrix.LblRed", "Red");
            LblGreen.Text   = m_tLanguage.EntryGetString("FrmEffectColorMatrix.LblGreen", "Green");
            LblBlue.Text    = m_tLanguage.EntryGetString("FrmEffectColorMatrix.LblBlue", "Blue");
            LblAlpha.Text   = m_tLanguage.EntryGetString("FrmEffectColorMatrix.LblAlpha", "Alpha");
            LblTranslation.Text  = m_tLanguage.EntryGetString("FrmEffectColorMatrix.LblTranslation", "Translation");

            // The buttons use the FrmScaleColors keys, so their text follows that form's entries.
            BtnOK.Text      = m_tLanguage.EntryGetString("FrmScaleColors.BtnOK", "OK");
            BtnCancel.Text  = m_tLanguage.EntryGetString("FrmScaleColors.BtnCancel", "Cancel");
        }

        #endregion

        #region member

        private ClassOptions            m_tOptions;
        private ClassInit               m_tLanguage;
        private ClassPictureEffect      m_tPictureEffect;
        private FrmChild                m_tChild;
        /// <summary>
        /// This is the thumbnail-size preview source. It is replaced on every GenerateThumbnail
        /// call and disposed on close.
        /// </summary>
        private Image                   m_tImage;
        /// <summary>
        /// This is the 65-pixel-bound source for all eight presets, built once.
        /// </summary>
        private Image                   m_tImagePresetThumbnail;
        private List<ComboBox>          m_tlCbbRed;
        private List<ComboBox>          m_tlCbbGreen;
        private List<ComboBox>          m_tlCbbBlue;
        private List<ComboBox>          m_tlCbbAlpha;
        private List<ComboBox>          m_tlCbbTranslation;
        private List<PictureBox>        m_tlImgPreset;
        /// <summary>
        /// This list matches m_tlImgPreset index for index and is null until GeneratePresets has
        /// run.
        /// </summary>
        private List<ColorMatrix>       m_tlPresetMatrixes;
        /// <summary>
        /// This is true while code writes many boxes at once, so the shared TextChanged handler
        /// skips rebuilding the preview.
        /// </summary>
        private bool                    m_bRangeUpdate;

        #endregion
    }
}
