using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PicViewer
{
    /// <summary>
    /// Class to create an image list of thumbnails to display in a listview.
    /// Each file gets added to the list as needed and it returns the image index value for it.
    /// </summary>
    public class ClassThumbcache
    {
        // -- Public members --

        //
        // Special Image Index values
        //
        public static int CTC_INDEXNOTFOUND = -1;

        //
        // Class with which we keep the filename along with the index of the image list
        //
        public class ClassThumbcacheEntry
        {
            public string FileName { get; set; }
            public int ImageIndex { get; set; }

            public ClassThumbcacheEntry(string sFileName, int iImageIndex)
            {
                FileName = sFileName;
                ImageIndex = iImageIndex;
            }

            public ClassThumbcacheEntry()
            {
                FileName = "";
                ImageIndex = CTC_INDEXNOTFOUND;
            }
        }

        //
        // Delegate for function to be called, which does the image and the thumbnail generation.
        //
        public delegate Boolean GetThumbnail(string sFileName, out Image tImage);

        //
        // Thumbnail list
        //
        public ImageList ThumbnailImageList { get; set; }

        //
        // Default image count (original images) in thumbnail list (to be used when clearing the thumbcache)
        // 
        public int DefaultImageCount { get; set; }

        //
        // Temporary thumbnail that can be saved somewhere (e.g. as persistent lastfile)
        //
        public bool TempThumbnailLoaded { get; set; }

        // -- Protected members --

        protected List<ClassThumbcacheEntry> m_tlThumbnailEntries;
        protected Image m_tTempImage;
        protected string m_sTempFileName;

        // 
        // CLASS CONSTRUCTOR
        //
        public ClassThumbcache()
        {
            ClearThumbcache();
        }

        //
        // CLASS CONSTRUCTOR
        //
        public ClassThumbcache(ref ImageList tImageList, int iDefaultImageCount)
        {
            ThumbnailImageList = tImageList;
            DefaultImageCount = iDefaultImageCount;
            ClearThumbcache(iDefaultImageCount);
        }

        //
        // CLASS CONSTRUCTOR (addes an image list with default images)
        //
        public ClassThumbcache(ref ImageList tImageList, ImageList tImageListDefaults)
        {
            ThumbnailImageList = tImageList;
            AddDefaultImages(tImageListDefaults);
        }

        //
        // GetImageIndex()
        //
        public int GetImageIndex(string sFileName)
        {
            // goes through list and returns image index for filename
            for (int a = 0; a < m_tlThumbnailEntries.Count; a++)
            {
                if (m_tlThumbnailEntries[a].FileName == sFileName)
                {
                    return m_tlThumbnailEntries[a].ImageIndex;
                }
            }

            // not found
            return CTC_INDEXNOTFOUND;
        }

        //
        // Loads a temp thumbnail that can be displayed and used later
        // NOTE: MUST be followed by a call to  AddTempThumbnail() !!
        // NOTE: returns false, if the thumbnail already exists
        //
        public Boolean LoadTempThumbnail(string sFileName, GetThumbnail tFunction)
        {
            if (GetImageIndex(sFileName) != CTC_INDEXNOTFOUND)
            {
                return false;
            }
            if (m_tTempImage != null)
            {
                m_tTempImage.Dispose();
            }
            TempThumbnailLoaded = tFunction(sFileName, out m_tTempImage);
            if (TempThumbnailLoaded)
            {
                m_sTempFileName = sFileName;
            }
            return TempThumbnailLoaded;
        }

        public int AddTempThumbnail()
        {
            ClassThumbcacheEntry tEntry;
            int iRc = CTC_INDEXNOTFOUND;

            if (TempThumbnailLoaded && m_tTempImage != null)
            {
                ThumbnailImageList.Images.Add(m_tTempImage);
                iRc = ThumbnailImageList.Images.Count - 1;
                tEntry = new ClassThumbcacheEntry(m_sTempFileName, iRc);
                m_tlThumbnailEntries.Add(tEntry);
                m_tTempImage.Dispose();
                m_tTempImage = null;
            }
            return iRc;
        }

        //
        // Clear thumbcache to it's original default count
        // NOTE: can only be used, if initially the constructor was used with the count!
        //
        public void ClearThumbcache(int iDefaultEntryCount)
        {
            DefaultImageCount = iDefaultEntryCount;
            if (m_tTempImage != null)
            {
                m_tTempImage.Dispose();
            }
            m_tTempImage = null;
            TempThumbnailLoaded = false;

            if (ThumbnailImageList != null)
            {
                for (int a = iDefaultEntryCount; a < ThumbnailImageList.Images.Count; a--, a++)   // check always the same position!
                {
                    ThumbnailImageList.Images.RemoveAt(iDefaultEntryCount);
                }
            }

            m_tlThumbnailEntries = new List<ClassThumbcacheEntry>();
        }

        //
        // ClearThumbcache() (most probably used for the default without temporary list)
        //
        public void ClearThumbcache()
        {
            DefaultImageCount = 0;
            if (m_tTempImage != null)
            {
                m_tTempImage.Dispose();
            }
            m_tTempImage = null;
            TempThumbnailLoaded = false;

            if (ThumbnailImageList != null)
            {
                ThumbnailImageList.Images.Clear();
            }
            m_tlThumbnailEntries = new List<ClassThumbcacheEntry>();
            GC.Collect();
        }

        //
        // Adds an image list with default images to the thumbnail list
        //
        public void AddDefaultImages(ImageList tImageListDefaults)
        {
            Bitmap tTempImage;
            Rectangle tDrawRect, tSourceRect;
            int iX = 0;
            int iY = 0;
            int iW = tImageListDefaults.ImageSize.Width;
            int iH = tImageListDefaults.ImageSize.Height;

            ClearThumbcache();

            tSourceRect = new Rectangle(0, 0, tImageListDefaults.ImageSize.Width, tImageListDefaults.ImageSize.Height);
            if ((tImageListDefaults.ImageSize.Width <= ThumbnailImageList.ImageSize.Width) &&
                (tImageListDefaults.ImageSize.Height <= ThumbnailImageList.ImageSize.Height))
            {
                // default image might have to be centered
                iX = (ThumbnailImageList.ImageSize.Width - tImageListDefaults.ImageSize.Width) / 2;
                iY = (ThumbnailImageList.ImageSize.Height - tImageListDefaults.ImageSize.Height) / 2;
            }
            else
            {
                // default image needs to be shrinked - first inside bounding rect, then maintaining proportion
                iW = ThumbnailImageList.ImageSize.Width;
                iH = ThumbnailImageList.ImageSize.Height;
                if ((long)ThumbnailImageList.ImageSize.Width * tImageListDefaults.ImageSize.Height > (long)tImageListDefaults.ImageSize.Width * ThumbnailImageList.ImageSize.Height)
                {
                    iW = (int)((double)iH * ((double)tImageListDefaults.ImageSize.Width / (double)tImageListDefaults.ImageSize.Height));
                }
                else
                {
                    iH = (int)((double)iW * ((double)tImageListDefaults.ImageSize.Height / (double)tImageListDefaults.ImageSize.Width));
                }
                iX = (ThumbnailImageList.ImageSize.Width - iW) / 2;
                iY = (ThumbnailImageList.ImageSize.Height - iH) / 2;
            }

            tDrawRect = new Rectangle(iX, iY, iW, iH);

            for (int a = 0; a < tImageListDefaults.Images.Count; a++)
            {
                // add the default image to match the thumbnails size
                tTempImage = new Bitmap(ThumbnailImageList.ImageSize.Width, ThumbnailImageList.ImageSize.Height);
                using (Graphics g = Graphics.FromImage(tTempImage))
                using (Image tDefaultImage = tImageListDefaults.Images[a])
                {
                    g.DrawImage(tDefaultImage, tDrawRect, tSourceRect, GraphicsUnit.Pixel);
                }
                ThumbnailImageList.Images.Add(tTempImage);
            }
            DefaultImageCount = tImageListDefaults.Images.Count;
        }


        //
        // get thumbnail or default image width
        //
        public int GetThumbnailWidth()
        {
            if (ThumbnailImageList != null)
            {
                return ThumbnailImageList.ImageSize.Width;
            }
            return 0;
        }

        //
        // get thumbnail or default image height
        //
        public int GetThumbnailHeight()
        {
            if (ThumbnailImageList != null)
            {
                return ThumbnailImageList.ImageSize.Height;
            }
            return 0;
        }

    }
}
