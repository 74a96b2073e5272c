/*
 * Shows pictures on a borderless, maximized form over a background color, either one image handed
 * in directly or a list of file paths walked by index. A caller builds the form with a font, a
 * language table and options, then calls SetSingleImage, SetMultipleImages or
 * SetMultipleImagesWithBase, and may then call StartSlideshow. Arrow keys, the context menu and
 * the slideshow timer all lead to PopNextImage_Click or PopPreviousImage_Click, which wrap the
 * index and call LoadImage. LoadImage decodes the file, or reuses the base image at its index,
 * updates the name entry, disposes the replaced image and lets AdjustImage pick the size mode.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PicViewer
{
    public partial class FrmFullScreen : Form {
        private ClassInit m_tLanguage;
        private ClassOptions m_tOptions;
        private ClassPictureEditMagick m_tPictureMagick;
        private List<String> m_slFileNames;
        /// <summary>
        /// Image supplied by the caller that is shown in place of decoding the file at
        /// m_iImageIndexBase; LoadImage never disposes it.
        /// </summary>
        private Image m_tImageBase;
        /// <summary>
        /// Stays -1 when no base image is set, so no list index can match it.
        /// </summary>
        private int m_iImageIndexBase;
        /// <summary>
        /// Current position in m_slFileNames, or -1 before any list is set.
        /// </summary>
        private int m_iImageIndex;

        public FrmFullScreen(Font tFont, ClassInit tLanguage, ClassOptions tOptions) {
            this.InitializeComponent();

            this.m_tLanguage = tLanguage;
            this.m_tOptions = tOptions;
            this.m_tPictureMagick = new ClassPictureEditMagick();
            this.m_slFileNames = new List<String>();

            this.Font = tFont;

            // Replaces the black background set in the designer with the configured full screen
            // color.
            this.BackColor = this.m_tOptions.m_tFullScreenColor;

            this.m_tImageBase = null;
            this.m_iImageIndex = -1;
            this.m_iImageIndexBase = -1;

            // Timer.Interval is in milliseconds, so the option value is used as milliseconds;
            // WinForms rejects values below 1 with an exception.
            this.TimSlideshow.Interval = this.m_tOptions.m_iSlideshowInterval * 1;

            this.SetLanguage();
        }

        /// <summary>
        /// Clears the file list so that next, previous and slideshow steps have nothing to load,
        /// and disables their menu items, which the arrow key handling also checks.
        /// </summary>
        public void SetSingleImage(Image tImage, String sFileName = "") {
            this.ImgMain.Image = tImage;
            this.m_slFileNames = new List<String>();
            this.AdjustImage();

            this.PopSlideshow.Enabled = false;
            this.PopNextImage.Enabled = false;
            this.PopPreviousImage.Enabled = false;

            // The name entry changes only for a non-empty path to an existing file; otherwise it
            // keeps its earlier text, initially "...".
            if(sFileName != "" && File.Exists(sFileName)) {
                this.PopImageName.Text = Path.GetFileName(sFileName);
            }
        }

        public void SetMultipleImages(List<String> slFileNames, int iCurrentIndex = 0) {
            this.m_slFileNames = slFileNames;
            // An out-of-range start index falls back to 0; for example 7 with 5 files shows the
            // first file, and with an empty list LoadImage only blanks the name.
            if(iCurrentIndex < 0 || iCurrentIndex >= this.m_slFileNames.Count) {
                this.m_iImageIndex = 0;
            }
            else {
                this.m_iImageIndex = iCurrentIndex;
            }

            this.LoadImage(this.m_iImageIndex);
        }

        public void SetMultipleImagesWithBase(List<String> slFileNames, Image tImageBase, int iBaseIndex, int iCurrentIndex = 0) {
            this.m_slFileNames = slFileNames;
            // Keeping this reference lets LoadImage show the image without decoding and stops it
            // from disposing it.
            this.m_tImageBase = tImageBase;
            this.m_iImageIndexBase = iBaseIndex;
            if(iCurrentIndex < 0 || iCurrentIndex >= this.m_slFileNames.Count) {
                this.m_iImageIndex = 0;
            }
            else {
                this.m_iImageIndex = iCurrentIndex;
            }

            this.LoadImage(this.m_iImageIndex);
        }

        public void StartSlideshow() {
            // Toggles the slideshow, so calling it while one runs stops it.
            this.PopSlideshow_Click(null, null);
        }

        /// <summary>
        /// Arrow keys act only while the matching menu item is enabled; Escape and Ctrl+Q both
        /// close the form.
        /// </summary>
        private void FrmFullScreen_KeyUp(object sender, KeyEventArgs e) {
            if(e.KeyCode == Keys.Escape) {
                this.PopQuit_Click(sender, e);
            }
            else if(e.KeyCode == Keys.Left) {
                if(this.PopPreviousImage.Enabled) {
                    this.PopPreviousImage_Click(sender, e);
                }
            }
            else if(e.KeyCode == Keys.Right) {
                if(this.PopNextImage.Enabled) {
                    this.PopNextImage_Click(sender, e);
                }
            }
            else if(!e.Control && !e.Alt && !e.Shift && e.KeyCode == Keys.F5) {
                this.PopSlideshow_Click(sender, e);
            }
            else if(e.Control && !e.Alt && !e.Shift && e.KeyCode == Keys.Q) {
                this.PopQuit_Click(sender, e);
            }
        }

        void PopSlideshow_Click(object sender, EventArgs e) {
            // The check mark is the single slideshow state and the timer mirrors it, so every
            // toggle path stays in step.
            this.PopSlideshow.Checked = !this.PopSlideshow.Checked;
            this.TimSlideshow.Enabled = this.PopSlideshow.Checked;
        }

        void PopPreviousImage_Click(object sender, EventArgs e) {
            this.m_iImageIndex--;
            if(this.m_iImageIndex < 0) {
                // Wraps to the last file; with 5 files, index 0 becomes -1 and then 4.
                this.m_iImageIndex = this.m_slFileNames.Count - 1;
            }
            this.LoadImage(this.m_iImageIndex);
        }

        void PopNextImage_Click(object sender, EventArgs e) {
            this.m_iImageIndex++;
            // Wraps to the first file; with 5 files, index 4 becomes 5 and then 0.
            if(this.m_iImageIndex >= this.m_slFileNames.Count) {
                this.m_iImageIndex = 0;
            }
            this.LoadImage(this.m_iImageIndex);
        }

        void PopQuit_Click(object sender, EventArgs e) {
            this.Close();
        }

        void TimSlideshow_Tick(object sender, EventArgs e) {
            // Each tick advances exactly like the next picture command, including wrap-around.
            this.PopNextImage_Click(sender, e);
        }

        private void AdjustImage() {
            if(this.ImgMain.Image == null) {
                return;
            }

            // Both sides must be strictly smaller than the form: 800x600 on a 1920x1080 form is
            // centered at native size, while 2000x1000 is scaled down by Zoom with its aspect
            // ratio kept.
            if(this.ImgMain.Image.Width < this.Width && this.ImgMain.Image.Height < this.Height) {
                this.ImgMain.SizeMode = PictureBoxSizeMode.CenterImage;
            }
            else {
                this.ImgMain.SizeMode = PictureBoxSizeMode.Zoom;
            }
        }

        /// <summary>
        /// Returns true only when a file was decoded; showing the base image or failing both return
        /// false.
        /// </summary>
        private bool LoadImage(int iIndex) {
            ClassPictureEditMagick tPictureMagick = new ClassPictureEditMagick();
            String sFileName;
            bool bSuccess = false;

            if(this.m_slFileNames == null || iIndex < 0 || iIndex >= this.m_slFileNames.Count) {
                this.PopImageName.Text = "";
                return bSuccess;
            }

            sFileName = this.m_slFileNames[iIndex];
            // The old image is kept and disposed only after the new one is assigned, so the
            // picture box never holds a disposed image.
            Image tOldImage = this.ImgMain.Image;
            if(this.m_tImageBase == null || iIndex != this.m_iImageIndexBase) {
                // The options flag chooses between the two loaders of a fresh loader object.
                if(!this.m_tOptions.m_bUseImageMagick) {
                    bSuccess = tPictureMagick.LoadFromFile(sFileName);
                }
                else {
                    bSuccess = tPictureMagick.LoadFromFileMagick(sFileName);
                }

                if(bSuccess) {
                    this.ImgMain.Image = tPictureMagick.GetImage();
                }
                else {
                    // A failed load leaves the picture empty, but the name entry below still shows
                    // the file.
                    this.ImgMain.Image = null;
                }
            }
            else {
                this.ImgMain.Image = this.m_tImageBase;
            }

            // For index 2 of 10 files named a.jpg this gives "a.jpg [3/10]".
            this.PopImageName.Text = Path.GetFileName(sFileName) + " [" + (iIndex + 1).ToString() + "/" + this.m_slFileNames.Count.ToString() + "]";

            // Disposes only an image that is really replaced and is not the caller's base image,
            // which may be shown again later.
            if(tOldImage != null && tOldImage != this.ImgMain.Image && tOldImage != this.m_tImageBase) {
                tOldImage.Dispose();
            }

            this.AdjustImage();
            return bSuccess;
        }

        private void SetLanguage() {
            // PopImageName is not translated here because LoadImage and SetSingleImage fill it.
            this.PopSlideshow.Text = this.m_tLanguage.EntryGetString("FrmFullScreen.PopSlideshow", "Slideshow");
            this.PopPreviousImage.Text = this.m_tLanguage.EntryGetString("FrmFullScreen.PopPreviousImage", "Previous picture");
            this.PopNextImage.Text = this.m_tLanguage.EntryGetString("FrmFullScreen.PopNextImage", "Next picture");
            this.PopQuit.Text = this.m_tLanguage.EntryGetString("FrmFullScreen.PopQuit", "Quit");
        }
    }
}
