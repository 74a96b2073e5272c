namespace PicViewer
{
    /// <summary>
    /// GIF animation helper
    /// </summary>
    public class ClassGifAnimated
    {
        public const int CGA_DEFAULT_FRAME_DELAY = 500;
        public const int CGA_DEFAULT_REPEAT = -1;

        protected const long CGA_COLOR_INFO_POSITION = 10;
        protected const long CGA_IMAGE_BLOCK_POSITION = 789;
        protected const int CGA_DEFAULT_DELAY = 0;
        protected const int CGA_DEFAULT_WIDTH = 0;
        protected const int CGA_DEFAULT_HEIGHT = 0;

        public int DefaultWidth { get; set; }
        public int DefaultHeight { get; set; }
        public int DefaultFrameDelay { get; set; }
        public int Repeat { get; }

        protected System.IO.BinaryWriter m_tWriter;
        protected bool m_bFirstFrame = true;
        protected readonly object m_tSyncLock = new object();

        /// <summary>
        /// Initializes a new GIF animation helper
        /// </summary>
        /// <param name="iDefaultFrameDelay">Default frame delay if no frame delay was given</param>
        /// <param name="iRepeat">Number of endless loops</param>
        public ClassGifAnimated(int iDefaultFrameDelay = CGA_DEFAULT_FRAME_DELAY, int iRepeat = CGA_DEFAULT_REPEAT)
        {
            DefaultFrameDelay = iDefaultFrameDelay;
            Repeat = iRepeat;
        }

        /// <summary>
        /// Initializes the GIF animation file
        /// </summary>
        /// <param name="sFileName">GIF file path and name</param>
        /// <returns>True if the file could be created</returns>
        public bool StartGIFAnimationFile(string sFileName)
        {
            try
            {
                System.IO.Stream tFileStream = new System.IO.FileStream(sFileName, System.IO.FileMode.Create,
                    System.IO.FileAccess.Write, System.IO.FileShare.Read);
                m_tWriter = new System.IO.BinaryWriter(tFileStream);
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Adds the next image frame and it`s frame delay
        /// </summary>
        /// <param name="tImage">The image that should be added</param>
        /// <param name="iDelay">The frame delay</param>
        public void AddImageToGIFAnimationFile(System.Drawing.Image tImage, int iDelay = CGA_DEFAULT_DELAY)
        {
            lock (m_tSyncLock)
            {
                using (System.IO.MemoryStream tGIFStream = new System.IO.MemoryStream())
                {
                    tImage.Save(tGIFStream, System.Drawing.Imaging.ImageFormat.Gif);

                    if (m_bFirstFrame)
                        InitHeader(tGIFStream, m_tWriter, tImage.Width, tImage.Height);

                    WriteGraphicControlBlock(tGIFStream, m_tWriter, iDelay == CGA_DEFAULT_DELAY ? DefaultFrameDelay : iDelay);
                    WriteImageBlock(tGIFStream, m_tWriter, !m_bFirstFrame, 0, 0, tImage.Width, tImage.Height);
                }

                if (m_bFirstFrame)
                    m_bFirstFrame = false;
            }
        }

        #region Private methods
        /// <summary>
        /// Initializes the GIF header
        /// </summary>
        /// <param name="tGIFStream">GIF stream</param>
        /// <param name="tWriter">Binary writer</param>
        /// <param name="iWidth">Image width</param>
        /// <param name="iHeight">Image height</param>
        protected void InitHeader(System.IO.Stream tGIFStream, System.IO.BinaryWriter tWriter, int iWidth, int iHeight)
        {
            tWriter.Write("GIF".ToCharArray());
            tWriter.Write("89a".ToCharArray());
            tWriter.Write((short)(DefaultWidth == CGA_DEFAULT_WIDTH ? iWidth : DefaultWidth));
            tWriter.Write((short)(DefaultHeight == CGA_DEFAULT_HEIGHT ? iHeight : DefaultHeight));
            tGIFStream.Position = CGA_COLOR_INFO_POSITION;
            tWriter.Write((byte)tGIFStream.ReadByte());
            tWriter.Write((byte)0);
            tWriter.Write((byte)0);
            WriteColorTable(tGIFStream, tWriter);

            if (Repeat == CGA_DEFAULT_REPEAT)
                return;

            tWriter.Write((short)-223);
            tWriter.Write((byte)11);
            tWriter.Write("NETSCAPE2.0".ToCharArray());
            tWriter.Write((byte)3);
            tWriter.Write((byte)1);
            tWriter.Write((short)Repeat);
            tWriter.Write((byte)0);
        }

        /// <summary>
        /// Writes the color table
        /// </summary>
        /// <param name="tGIFStream">The GIF stream</param>
        /// <param name="tWriter">Binary writer</param>
        protected static void WriteColorTable(System.IO.Stream tGIFStream, System.IO.BinaryWriter tWriter)
        {
            tGIFStream.Position = 13;
            byte[] baGIFColorTable = new byte[768];
            tGIFStream.Read(baGIFColorTable, 0, baGIFColorTable.Length);
            tWriter.Write(baGIFColorTable, 0, baGIFColorTable.Length);
        }

        /// <summary>
        /// Writes the graphic control block
        /// </summary>
        /// <param name="tGIFStream">The GIF stream</param>
        /// <param name="tWriter">Binary writer</param>
        /// <param name="iFrameDelay">Frame delay</param>
        private static void WriteGraphicControlBlock(System.IO.Stream tGIFStream, System.IO.BinaryWriter tWriter, int iFrameDelay)
        {
            tGIFStream.Position = CGA_IMAGE_BLOCK_POSITION - 8;
            byte[] baGIFGCB = new byte[8];
            tGIFStream.Read(baGIFGCB, 0, baGIFGCB.Length);

            tWriter.Write((short)-1759);
            tWriter.Write((byte)4);
            tWriter.Write((byte)(baGIFGCB[3] & 247 | 8));
            tWriter.Write((short)(iFrameDelay / 10));
            tWriter.Write(baGIFGCB[6]);
            tWriter.Write((byte)0);
        }

        /// <summary>
        /// Writes the image block
        /// </summary>
        /// <param name="tGIFStream">The GIF stream</param>
        /// <param name="tWriter">Binary writer</param>
        /// <param name="bIncludeColorTable">True if the color table should be included</param>
        /// <param name="iX">Position of the image on X axis</param>
        /// <param name="iY">Position of the image on Y axis</param>
        /// <param name="iWidth">Image width</param>
        /// <param name="iHeight">Image height</param>
        private static void WriteImageBlock(System.IO.Stream tGIFStream, System.IO.BinaryWriter tWriter, bool bIncludeColorTable, int iX, int iY, int iWidth, int iHeight)
        {
            tGIFStream.Position = CGA_IMAGE_BLOCK_POSITION;
            byte[] baGIFImgB = new byte[11];
            tGIFStream.Read(baGIFImgB, 0, baGIFImgB.Length);

            tWriter.Write(baGIFImgB[0]);
            tWriter.Write((short)iX);
            tWriter.Write((short)iY);
            tWriter.Write((short)iWidth);
            tWriter.Write((short)iHeight);

            if (bIncludeColorTable)
            {
                tGIFStream.Position = CGA_COLOR_INFO_POSITION;
                tWriter.Write((byte)(tGIFStream.ReadByte() & '?' | '\x80'));
                WriteColorTable(tGIFStream, tWriter);
            }
            else
                tWriter.Write((byte)(baGIFImgB[9] & '\a' | '\a'));

            tWriter.Write(baGIFImgB[10]);
            tGIFStream.Position = CGA_IMAGE_BLOCK_POSITION + baGIFImgB.Length;

            int iByteFromGIF = tGIFStream.ReadByte();
            while (iByteFromGIF > 0)
            {
                byte[] baBlockData = new byte[iByteFromGIF];
                tGIFStream.Read(baBlockData, 0, iByteFromGIF);
                tWriter.Write((byte)iByteFromGIF);
                tWriter.Write(baBlockData, 0, iByteFromGIF);

                iByteFromGIF = tGIFStream.ReadByte();
            }
            tWriter.Write((byte)0);
        }
        #endregion

        /// <summary>
        /// Finishes the animation file
        /// </summary>
        public void FinishGIFAnimationFile()
        {
            m_tWriter.Write((byte)System.Convert.ToChar(";"));
            m_tWriter.BaseStream.Dispose();
            m_tWriter.Close();
        }

        /// <summary>
        /// Gets the frame count of a GIF
        /// </summary>
        /// <param name="tGifImage">GIF image</param>
        /// <returns>The frame count</returns>
        public int GetGifFrameCount(System.Drawing.Image tGifImage)
        {
            try
            {
                return tGifImage.GetFrameCount(System.Drawing.Imaging.FrameDimension.Time);
            }
            catch (System.Exception)
            {
                return 1;
            }
        }

        /// <summary>
        /// Gets the selected frame of a GIF image and returns it as bitmap
        /// </summary>
        /// <param name="tGifImage">GIF image</param>
        /// <param name="iFrameNumber">Number of the frame</param>
        /// <returns>The frame as bitmap</returns>
        public System.Drawing.Bitmap GetGifFrameAsBitmap(System.Drawing.Image tGifImage, int iFrameNumber)
        {
            int iFrameCount = GetGifFrameCount(tGifImage);

            try
            {
                if (iFrameCount == 1 || iFrameNumber >= iFrameCount || iFrameNumber < 0)
                    return new System.Drawing.Bitmap(tGifImage);

                tGifImage.SelectActiveFrame(System.Drawing.Imaging.FrameDimension.Time, iFrameNumber);
                System.Drawing.Bitmap tBMP = new System.Drawing.Bitmap(tGifImage.Width, tGifImage.Height);
                System.Drawing.Graphics tGraphics = System.Drawing.Graphics.FromImage(tBMP);
                tGraphics.DrawImage(tGifImage, 0, 0);
                tGraphics.Dispose();
                tGifImage.SelectActiveFrame(System.Drawing.Imaging.FrameDimension.Time, 0);

                return tBMP;
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Gets all frames as bitmap
        /// </summary>
        /// <param name="sFileName">GIF file path and name</param>
        /// <returns>List of frames as bitmap</returns>
        public System.Collections.Generic.List<System.Drawing.Bitmap> GetAllGifFramesAsBitmap(string sFileName)
        {
            System.Collections.Generic.List<System.Drawing.Bitmap> tBMPList = new System.Collections.Generic.List<System.Drawing.Bitmap>();

            try
            {
                System.Drawing.Image tGifImage = System.Drawing.Image.FromFile(sFileName);
                int iFrameCount = GetGifFrameCount(tGifImage);

                for (int i = 0; i < iFrameCount; i++)
                    tBMPList.Add(GetGifFrameAsBitmap(tGifImage, i));

                tGifImage.Dispose();

                return tBMPList;
            }
            catch (System.Exception)
            {
                return new System.Collections.Generic.List<System.Drawing.Bitmap>();
            }
        }
    }
}
