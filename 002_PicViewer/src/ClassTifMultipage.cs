/*
 * Builds a multipage TIFF in memory and writes it to disk, and reads the pages of an existing TIFF
 * back as bitmaps. Writing needs the order StartMultipageTifFile, then AddImageToMultipageTif once
 * per page, then FinishMultipageTifFile. These three share the encoder, the codec info, the output
 * memory stream, the first-page image and the first-image flag. The first added bitmap becomes the
 * image that every later page is appended to with SaveAdd, and finishing flushes it and copies the
 * stream's bytes to the file. Reading goes through GetTifPageCount, which counts frames in the
 * page dimension, and GetTifPageAsBitmap, which copies one chosen frame.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace PicViewer
{
    public class ClassTifMultipage
    {
        // -- Protected members --

        private Encoder m_tEncoder;
        private ImageCodecInfo m_tImageCodecInfo;
        private MemoryStream m_tMemoryStream;
        private Image m_tMultiPageFile;
        private string m_sFileName;
        /// <summary>
        /// Stays true until the first page has been saved, and decides between a Save with
        /// MultiFrame and a SaveAdd with FrameDimensionPage.
        /// </summary>
        private Boolean m_bFirstImage;

        // 
        // CLASS CONSTRUCTOR
        //
        public ClassTifMultipage()
        {
            m_tImageCodecInfo = null;
            m_tEncoder = null;
            m_bFirstImage = true;
            m_tMemoryStream = null;
            m_sFileName = "";
        }

        //
        // StartMultipageTifFile()
        //
        public Boolean StartMultipageTifFile(string sFileName)
        {
            m_tEncoder = Encoder.SaveFlag;
            m_tImageCodecInfo = GetEncoderInfo("image/tiff");

            // When no installed encoder reports the "image/tiff" MIME type, the codec info stays
            // null, so every later AddImageToMultipageTif call returns false.
            if (m_tImageCodecInfo == null)
            {
                return false;
            }

            m_sFileName = sFileName;
            m_tMemoryStream = new MemoryStream();
            // Resetting the flag makes the next added bitmap start a new multiframe image.
            m_bFirstImage = true;
            return true;
        }

        //
        // AddImageToMultipageTif()
        //
        public Boolean AddImageToMultipageTif(Bitmap tBitmap)
        {
            if (m_tImageCodecInfo == null || m_tMemoryStream == null || tBitmap == null)
            {
                return false;
            }

            try
            {
                MemoryStream tMemoryStream = new MemoryStream();
                Image tImage;
                EncoderParameters tEncoderParams = new EncoderParameters(3);

                // Each bitmap is first encoded as a single-page TIFF into its own stream and read
                // back, so every page reaches the encoder as a TIFF image.
                tBitmap.Save(tMemoryStream, ImageFormat.Tiff);
                if (m_bFirstImage)
                {
                    // Image.FromStream needs its stream kept open for the image's lifetime, which
                    // is why tMemoryStream is not disposed in this branch.
                    m_tMultiPageFile = Image.FromStream(tMemoryStream);

                    tEncoderParams.Param[0] = new EncoderParameter(m_tEncoder, (long)EncoderValue.MultiFrame);

                    tEncoderParams.Param[1] = new EncoderParameter(Encoder.ColorDepth, 24L);
                    tEncoderParams.Param[2] = new EncoderParameter(Encoder.Compression, (long)EncoderValue.CompressionLZW);

                    // Saving with MultiFrame, 24-bit colour depth and LZW compression writes the
                    // first page into the output stream and keeps the encoder open, so later pages
                    // can be appended through m_tMultiPageFile.
                    m_tMultiPageFile.Save(m_tMemoryStream, m_tImageCodecInfo, tEncoderParams);
                    m_bFirstImage = false;
                }
                else
                {
                    tEncoderParams.Param[0] = new EncoderParameter(m_tEncoder, (long)EncoderValue.FrameDimensionPage);

                    tEncoderParams.Param[1] = new EncoderParameter(Encoder.ColorDepth, 24L);
                    tEncoderParams.Param[2] = new EncoderParameter(Encoder.Compression, (long)EncoderValue.CompressionLZW);

                    tImage = Image.FromStream(tMemoryStream);
                    // Appends this page to the same output stream; the page's own image and stream
                    // are then released.
                    m_tMultiPageFile.SaveAdd(tImage, tEncoderParams);
                    tImage.Dispose();
                    tMemoryStream.Dispose();
                }
                if (tEncoderParams.Param[0] != null)
                {
                    tEncoderParams.Param[0].Dispose();
                }

                if (tEncoderParams.Param[1] != null)
                {
                    tEncoderParams.Param[1].Dispose();
                }

                if (tEncoderParams.Param[2] != null)
                {
                    tEncoderParams.Param[2].Dispose();
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        //
        // FinishMultipageTifFile()
        //
        public Boolean FinishMultipageTifFile()
        {
            // Calling this before a successful StartMultipageTifFile returns false, because the
            // stream is still null.
            if (m_tMemoryStream == null || m_sFileName == "")
            {
                return false;
            }

            try
            {
                if (m_tMultiPageFile != null)
                {
                    EncoderParameters tFlushParams = new EncoderParameters(1);
                    tFlushParams.Param[0] = new EncoderParameter(m_tEncoder, (long)EncoderValue.Flush);
                    // The Flush call ends the multiframe encoding, so the stream holds a complete
                    // file before its bytes are copied out.
                    m_tMultiPageFile.SaveAdd(tFlushParams);
                    tFlushParams.Param[0].Dispose();
                }

                byte[] tBuffer = m_tMemoryStream.ToArray();
                File.WriteAllBytes(m_sFileName, tBuffer);

                m_tMemoryStream.Dispose();
                m_tMultiPageFile.Dispose();
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        //
        // GetTifPageCount()
        //
        public int GetTifPageCount(Image tTifImage)
        {
            try
            {
                // An image with no page dimension throws here, and the catch counts it as one
                // page.
                return tTifImage.GetFrameCount(FrameDimension.Page);
            }
            catch (Exception)
            {
                return 1;
            }
        }

        //
        // GetTifPageAsBitmap()
        //
        public Bitmap GetTifPageAsBitmap(Image tTifImage, int iPageNumber)
        {
            int iPageCount = GetTifPageCount(tTifImage);

            try
            {
                // A single-page image, or a page number outside 0 to count-1, gives a plain copy;
                // for example, page 5 of a 3-page file returns the same as new Bitmap(tTifImage).
                if ((iPageCount == 1) || (iPageNumber >= iPageCount) || (iPageNumber < 0))
                {
                    return new Bitmap(tTifImage);
                }

                tTifImage.SelectActiveFrame(FrameDimension.Page, iPageNumber);

                Bitmap tBitmap = new Bitmap(tTifImage.Width, tTifImage.Height);
                Graphics g = Graphics.FromImage(tBitmap);
                g.DrawImage(tTifImage, 0, 0);
                g.Dispose();

                tTifImage.SelectActiveFrame(FrameDimension.Page, 0);
                return tBitmap;
            }
            catch (Exception)
            {
                return null;
            }
        }

        //
        // GetAllTifPagesAsBitmap()
        //
        public List<Bitmap> GetAllTifPagesAsBitmap(string sFileName)
        {
            List<Bitmap> tTifPages = new List<Bitmap>();

            try
            {
                Image tTifFile = Image.FromFile(sFileName);
                int iPageCount = GetTifPageCount(tTifFile);

                for (int a = 0; a < iPageCount; a++)
                {
                    // If copying a page fails, a null entry is added, since GetTifPageAsBitmap
                    // returns null on an exception; a failure to open the file gives an empty
                    // list.
                    tTifPages.Add(GetTifPageAsBitmap(tTifFile, a));
                }
                tTifFile.Dispose();
                return tTifPages;
            }
            catch (Exception)
            {
                return new List<Bitmap>();
            }
        }

        //
        // GetEncoderInfo() - taken from http://msdn.microsoft.com/en-us/library/system.drawing.imaging.encoderparameters(v=VS.80).aspx
        //
        private static ImageCodecInfo GetEncoderInfo(string sMimeType)
        {
            // Does a linear search over the installed encoders for an exact MIME string match,
            // returning null if none matches.
            ImageCodecInfo[] tCodecInfo = ImageCodecInfo.GetImageEncoders();
            if (tCodecInfo != null)
            {
                for (int a = 0; a < tCodecInfo.Length; ++a)
                {
                    if (tCodecInfo[a].MimeType == sMimeType)
                    {
                        return tCodecInfo[a];
                    }
                }
            }

            return null;
        }

    }
}
