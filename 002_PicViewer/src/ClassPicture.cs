/*
 * ClassPicture holds one image (SetImage keeps the caller's object, GetImage returns it, GetBitmap
 * a copy that outlives Dispose) with the colours, pens and brushes of the drawing classes derived
 * from it (ClassPictureDraw -> ClassPictureEffect -> ClassPictureEdit). It loads a picture without
 * locking the file (GIF/TIF frames kept, a single indexed frame made editable), saves it in the
 * format of the extension (JPEGQuality, UseTransparency/TransparentColor), scales (GetThumbnail:
 * exactly the asked size, aspect kept, centred on BackgroundColor), resizes, crops or extends,
 * combines, splits, and moves pictures to and from the clipboard, as image or as Base64 PNG text.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PicViewer
{
    public class ClassPicture
    {
        public static string CPC_EXTENSION_JPG = ".jpg";
        public static string CPC_EXTENSION_JPG2 = ".jpeg";
        public static string CPC_EXTENSION_BMP = ".bmp";
        public static string CPC_EXTENSION_GIF = ".gif";
        public static string CPC_EXTENSION_TIF = ".tif";
        public static string CPC_EXTENSION_TIF2 = ".tiff";
        public static long CPC_JPEG_QUALITY_DEF = 90;
        public static Color CPC_TRANSPARENT_COLOR_DEF = Color.White;

        public enum FrameType { None, Gif, Tif };
        public enum SizeFormat { None, Ratio1x1, Ratio4x3, Ratio5x4, Ratio16x9 };
        public enum CombinePosition { Top, Bottom, Left, Right };

        // A point that can be changed through a property (a class, not a struct) and that knows
        // whether it has been set since it was made or cleared.
        public class PointCoord
        {
            public int X { get; set; }
            public int Y { get; set; }
            public bool IsEmpty { get; set; }

            public PointCoord()
            { Clear(); }

            public PointCoord(int iX, int iY)
            { Assign(iX, iY); }

            public void Clear()
            {
                X = 0;
                Y = 0;
                IsEmpty = true;
            }

            public void Assign(int iX, int iY)
            {
                X = iX;
                Y = iY;
                IsEmpty = false;
            }

            public void Assign(Point tPoint)
            { Assign(tPoint.X, tPoint.Y); }

            public void Assign(PointCoord tPoint)
            {
                Assign(tPoint.X, tPoint.Y);
                IsEmpty = tPoint.IsEmpty;
            }

            public Point ToPoint()
            { return new Point(X, Y); }

            public static implicit operator PointCoord(Point tPoint)
            { return new PointCoord(tPoint.X, tPoint.Y); }
        }

        protected Image m_tImage;

        public Color ForegroundColor { get; set; }
        public int ForegroundColorAlpha { get; set; }
        public Color BackgroundColor { get; set; }
        public int BackgroundColorAlpha { get; set; }
        public Color BackgroundColorB { get; set; }
        public Pen ForegroundPen { get; set; }
        public Brush BackgroundBrush { get; set; }
        public Brush TextBrush { get; set; }
        public long JPEGQuality { get; set; }
        public bool UseTransparency { get; set; }
        public Color TransparentColor { get; set; }
        // Turn the picture upright by its EXIF orientation when loading.
        public bool RotateByImagePropertyItems { get; set; }
        // Keep the picture's property items (EXIF) from loading to saving.
        public bool UseImagePropertyItems { get; set; }
        public int ImageFrameCount { get; private set; }
        public FrameType ImageFrameType { get; private set; }

        public ClassPicture()
        {
            InitClassPicture();
        }

        public ClassPicture(Image tImage)
        {
            InitClassPicture();
            SetImage(tImage);
        }

        public void InitClassPicture()
        {
            ForegroundColor = Color.Black;
            ForegroundColorAlpha = 255;
            BackgroundColor = Color.White;
            BackgroundColorAlpha = 255;
            BackgroundColorB = Color.Black;
            JPEGQuality = CPC_JPEG_QUALITY_DEF;
            UseTransparency = false;
            TransparentColor = CPC_TRANSPARENT_COLOR_DEF;
            RotateByImagePropertyItems = false;
            UseImagePropertyItems = true;
            SetFrameInfo();
        }

        // Frees the image, the pens and the brushes.
        public void Dispose()
        {
            if (m_tImage != null)
            {
                m_tImage.Dispose();
            }
            m_tImage = null;
            if (ForegroundPen != null)
            {
                ForegroundPen.Dispose();
            }
            ForegroundPen = null;
            if (BackgroundBrush != null)
            {
                BackgroundBrush.Dispose();
            }
            BackgroundBrush = null;
            if (TextBrush != null)
            {
                TextBrush.Dispose();
            }
            TextBrush = null;
            SetFrameInfo();
            CollectGarbage();
        }

        public void CollectGarbage()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        public bool ImageIsValid()
        { return m_tImage != null; }

        private void SetFrameInfo()
        {
            ImageFrameCount = 0;
            ImageFrameType = FrameType.None;
            if (!ImageIsValid())
            {
                return;
            }
            ImageFrameCount = 1;
            try
            {
                if (m_tImage.RawFormat.Equals(ImageFormat.Tiff))
                {
                    ImageFrameType = FrameType.Tif;
                }
                else if (m_tImage.RawFormat.Equals(ImageFormat.Gif))
                {
                    ImageFrameType = FrameType.Gif;
                }
                if (ImageFrameType != FrameType.None)
                {
                    ImageFrameCount = m_tImage.GetFrameCount(ImageFrameType == FrameType.Tif ? FrameDimension.Page : FrameDimension.Time);
                }
            }
            catch (Exception)
            { }
        }

        // The image is held, not copied: GetImage returns the same object.
        public bool SetImage(Image tImage)
        {
            m_tImage = tImage;
            SetFrameInfo();
            return ImageIsValid();
        }

        public Image GetImage()
        { return m_tImage; }

        // A copy of the (current frame of the) image, which stays valid after Dispose.
        public Bitmap GetBitmap()
        {
            if (!ImageIsValid())
            {
                return null;
            }
            return new Bitmap(m_tImage);
        }

        // Loads a picture without locking the file; several frames (GIF, TIF) are kept as they are,
        // a single frame becomes an editable 32-bit bitmap where needed (libgdiplus leaves other formats,
        // such as 24-bit, blank in a double-buffered picture box at their own size).
        public bool LoadFromFile(string sFileName)
        {
            Image tImage;

            try
            {
                tImage = Image.FromStream(new MemoryStream(File.ReadAllBytes(sFileName)));
                SetImage(tImage);
                if (ImageFrameCount <= 1 && (!UseImagePropertyItems || tImage.PixelFormat != PixelFormat.Format32bppArgb))
                {
                    Bitmap tBitmap = new Bitmap(tImage);
                    if (UseImagePropertyItems)
                    {
                        try
                        {
                            foreach (PropertyItem tItem in tImage.PropertyItems)
                            {
                                tBitmap.SetPropertyItem(tItem);
                            }
                        }
                        catch (Exception)
                        { }
                    }
                    tImage.Dispose();
                    SetImage(tBitmap);
                }
                if (RotateByImagePropertyItems && ImageFrameCount <= 1 && Array.IndexOf(m_tImage.PropertyIdList, 0x0112) >= 0)
                {
                    RotateFlipType[] taTypes = { RotateFlipType.RotateNoneFlipNone, RotateFlipType.RotateNoneFlipNone, RotateFlipType.RotateNoneFlipX,
                        RotateFlipType.Rotate180FlipNone, RotateFlipType.Rotate180FlipX, RotateFlipType.Rotate90FlipX,
                        RotateFlipType.Rotate90FlipNone, RotateFlipType.Rotate270FlipX, RotateFlipType.Rotate270FlipNone };
                    int iOrientation = m_tImage.GetPropertyItem(0x0112).Value[0];
                    if (iOrientation > 1 && iOrientation < taTypes.Length)
                    {
                        m_tImage.RotateFlip(taTypes[iOrientation]);
                        m_tImage.RemovePropertyItem(0x0112);
                    }
                }
                return true;
            }
            catch (Exception)
            {
                SetImage(null);
                return false;
            }
        }

        // png, jpg/jpeg, bmp, gif, tif/tiff from the extension; png for any other
        public static ImageFormat GetImageFormatFromFileName(string sFileName)
        {
            string sExt = Path.GetExtension(sFileName).ToLower();

            if (sExt == CPC_EXTENSION_JPG || sExt == CPC_EXTENSION_JPG2)
            {
                return ImageFormat.Jpeg;
            }
            if (sExt == CPC_EXTENSION_BMP)
            {
                return ImageFormat.Bmp;
            }
            if (sExt == CPC_EXTENSION_GIF)
            {
                return ImageFormat.Gif;
            }
            if (sExt == CPC_EXTENSION_TIF || sExt == CPC_EXTENSION_TIF2)
            {
                return ImageFormat.Tiff;
            }
            return ImageFormat.Png;
        }

        // Saves the image; the format comes from the extension (png, jpg, bmp, gif, tif; else png).
        // JPEG uses JPEGQuality; with UseTransparency TransparentColor becomes transparent (png, gif, tif).
        // A TIF of several pages is saved as its current page alone.
        public bool SaveToFile(string sFileName)
        {
            Image tImage = m_tImage;

            if (!ImageIsValid())
            {
                return false;
            }
            try
            {
                ImageFormat tFormat = GetImageFormatFromFileName(sFileName);
                if ((UseTransparency && !tFormat.Equals(ImageFormat.Jpeg) && !tFormat.Equals(ImageFormat.Bmp)) ||
                    (!UseImagePropertyItems && m_tImage.PropertyIdList.Length > 0 && ImageFrameCount <= 1) ||
                    (ImageFrameType == FrameType.Tif && ImageFrameCount > 1))
                {
                    tImage = new Bitmap(m_tImage);
                    if (UseTransparency && !tFormat.Equals(ImageFormat.Jpeg) && !tFormat.Equals(ImageFormat.Bmp))
                    {
                        ((Bitmap)tImage).MakeTransparent(TransparentColor);
                    }
                }
                if (tFormat.Equals(ImageFormat.Jpeg))
                {
                    ImageCodecInfo tCodec = Array.Find(ImageCodecInfo.GetImageEncoders(), tC => tC.FormatID == ImageFormat.Jpeg.Guid);
                    EncoderParameters tParams = new EncoderParameters(1);
                    tParams.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, Math.Max(1L, Math.Min(100L, JPEGQuality)));
                    tImage.Save(sFileName, tCodec, tParams);
                }
                else
                {
                    tImage.Save(sFileName, tFormat);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                if (tImage != m_tImage)
                {
                    tImage.Dispose();
                }
            }
        }

        // Replaces the image by a new one of exactly iWidth x iHeight: the picture scaled to fit with
        // its aspect kept, centred on the background colour. Without a picture the new image stays
        // empty (background colour) and the result is false.
        // bRaw: scale from all pixels in high quality instead of the image's own thumbnail.
        public bool GetThumbnail(int iWidth, int iHeight, bool bRaw = false)
        {
            Image tSource = m_tImage, tThumb = null;
            Bitmap tBitmap;
            bool bResult = false;

            if (iWidth <= 0 || iHeight <= 0)
            {
                return false;
            }
            tBitmap = new Bitmap(iWidth, iHeight, PixelFormat.Format32bppArgb);
            try
            {
                using (Graphics tGraphics = Graphics.FromImage(tBitmap))
                {
                    tGraphics.Clear(BackgroundColor);
                    if (ImageIsValid() && tSource.Width > 0 && tSource.Height > 0)
                    {
                        Rectangle tRect = GetFitRectangle(tSource.Size, iWidth, iHeight);
                        if (!bRaw)
                        {
                            tThumb = tSource.GetThumbnailImage(tRect.Width, tRect.Height, null, IntPtr.Zero);
                        }
                        tGraphics.InterpolationMode = bRaw ? InterpolationMode.HighQualityBicubic : InterpolationMode.Bilinear;
                        tGraphics.DrawImage(tThumb ?? tSource, tRect);
                        bResult = true;
                    }
                }
            }
            catch (Exception)
            {
                bResult = false;
            }
            if (tThumb != null)
            {
                tThumb.Dispose();
            }
            SetImage(tBitmap);
            return bResult;
        }

        // The rectangle of a picture of tSize scaled to fit iWidth x iHeight, aspect kept, centred.
        private static Rectangle GetFitRectangle(Size tSize, int iWidth, int iHeight)
        {
            double dScale = Math.Min((double)iWidth / tSize.Width, (double)iHeight / tSize.Height);
            int iW = Math.Max(1, (int)Math.Round(tSize.Width * dScale));
            int iH = Math.Max(1, (int)Math.Round(tSize.Height * dScale));
            return new Rectangle((iWidth - iW) / 2, (iHeight - iH) / 2, iW, iH);
        }

        public bool CreatePicture(int iWidth, int iHeight, Color tBackgroundColor)
        {
            try
            {
                SetImage(new Bitmap(iWidth, iHeight, PixelFormat.Format32bppArgb));
                return ClearPicture(tBackgroundColor);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool ClearPicture(Color tColor)
        {
            if (!ImageIsValid())
            {
                return false;
            }
            try
            {
                using (Graphics tGraphics = Graphics.FromImage(m_tImage))
                    tGraphics.Clear(tColor);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        // Draws the picture onto a new image of iWidth x iHeight cleared with the background colour:
        // at tDest, or (bKeepAspect) fitted and centred.
        private bool DrawToNewImage(int iWidth, int iHeight, Rectangle tDest, bool bHighQuality)
        {
            if (!ImageIsValid() || iWidth <= 0 || iHeight <= 0)
            {
                return false;
            }
            try
            {
                Bitmap tBitmap = new Bitmap(iWidth, iHeight, PixelFormat.Format32bppArgb);
                using (Graphics tGraphics = Graphics.FromImage(tBitmap))
                {
                    tGraphics.Clear(BackgroundColor);
                    tGraphics.InterpolationMode = bHighQuality ? InterpolationMode.HighQualityBicubic : InterpolationMode.Bilinear;
                    // The edge pixels are repeated one pixel outwards, so that the scaling reads them
                    // there and not the background.
                    Rectangle tInner = new Rectangle(1, 1, m_tImage.Width, m_tImage.Height);
                    using (Bitmap tPadded = new Bitmap(m_tImage.Width + 2, m_tImage.Height + 2, PixelFormat.Format32bppArgb))
                    {
                        using (Graphics tPadGraphics = Graphics.FromImage(tPadded))
                        {
                            tPadGraphics.InterpolationMode = InterpolationMode.NearestNeighbor;
                            tPadGraphics.PixelOffsetMode = PixelOffsetMode.Half;
                            tPadGraphics.DrawImage(m_tImage, new Rectangle(0, 0, tPadded.Width, tPadded.Height));
                            tPadGraphics.SetClip(tInner);
                            tPadGraphics.Clear(Color.Transparent);
                            tPadGraphics.DrawImage(m_tImage, tInner);
                        }
                        tGraphics.DrawImage(tPadded, tDest, tInner, GraphicsUnit.Pixel);
                    }
                }
                SetImage(tBitmap);
                CollectGarbage();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool Resize(int iWidth, int iHeight)
        { return Resize(iWidth, iHeight, true, false); }

        public bool Resize(int iWidth, int iHeight, bool bHighQuality, bool bKeepAspect)
        {
            if (!ImageIsValid())
            {
                return false;
            }
            return DrawToNewImage(iWidth, iHeight, bKeepAspect ? GetFitRectangle(m_tImage.Size, iWidth, iHeight) : new Rectangle(0, 0, iWidth, iHeight), bHighQuality);
        }

        // New size iWidth x iHeight with the picture at iLeft, iTop: cuts where the new size is
        // smaller, extends with the background colour where it is larger.
        public bool Crop(int iLeft, int iTop, int iWidth, int iHeight)
        {
            if (!ImageIsValid())
            {
                return false;
            }
            return DrawToNewImage(iWidth, iHeight, new Rectangle(iLeft, iTop, m_tImage.Width, m_tImage.Height), false);
        }

        public bool RotateFlip(RotateFlipType tType)
        {
            if (!ImageIsValid())
            {
                return false;
            }
            try
            {
                // Rotates in place; the X flip (bit 4 of the type) is drawn mirrored, since
                // libgdiplus leaves copied bitmaps unflipped.
                m_tImage.RotateFlip((RotateFlipType)((int)tType & 3));
                if (((int)tType & 4) != 0)
                {
                    Bitmap tBitmap = new Bitmap(m_tImage.Width, m_tImage.Height, PixelFormat.Format32bppArgb);
                    using (Graphics tGraphics = Graphics.FromImage(tBitmap))
                    {
                        tGraphics.Transform = new Matrix(-1, 0, 0, 1, tBitmap.Width, 0);
                        tGraphics.DrawImage(m_tImage, new Rectangle(0, 0, tBitmap.Width, tBitmap.Height));
                    }
                    SetImage(tBitmap);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        // Places tBitmap above, below, left or right of the picture; free space gets the background colour.
        public bool Combine(Bitmap tBitmap, CombinePosition tPosition)
        {
            if (!ImageIsValid() || tBitmap == null)
            {
                return false;
            }
            try
            {
                Image tOld = m_tImage;
                bool bVertical = tPosition == CombinePosition.Top || tPosition == CombinePosition.Bottom;
                int iWidth = bVertical ? Math.Max(tOld.Width, tBitmap.Width) : tOld.Width + tBitmap.Width;
                int iHeight = bVertical ? tOld.Height + tBitmap.Height : Math.Max(tOld.Height, tBitmap.Height);
                Point tOldPos = new Point(tPosition == CombinePosition.Left ? tBitmap.Width : 0, tPosition == CombinePosition.Top ? tBitmap.Height : 0);
                Point tNewPos = new Point(tPosition == CombinePosition.Right ? tOld.Width : 0, tPosition == CombinePosition.Bottom ? tOld.Height : 0);

                if (!CreatePicture(iWidth, iHeight, BackgroundColor))
                {
                    SetImage(tOld);
                    return false;
                }
                using (Graphics tGraphics = Graphics.FromImage(m_tImage))
                {
                    tGraphics.DrawImage(tOld, new Rectangle(tOldPos, tOld.Size));
                    tGraphics.DrawImage(tBitmap, new Rectangle(tNewPos, tBitmap.Size));
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public int CalcHeightFromWidth(int iWidth, SizeFormat tFormat)
        {
            Size tRatio = GetSizeFormatRatio(tFormat);
            return (int)Math.Round((double)iWidth * tRatio.Height / tRatio.Width);
        }

        public int CalcWidthFromHeight(int iHeight, SizeFormat tFormat)
        {
            Size tRatio = GetSizeFormatRatio(tFormat);
            return (int)Math.Round((double)iHeight * tRatio.Width / tRatio.Height);
        }

        private static Size GetSizeFormatRatio(SizeFormat tFormat)
        {
            switch (tFormat)
            {
                case SizeFormat.Ratio4x3: return new Size(4, 3);
                case SizeFormat.Ratio5x4: return new Size(5, 4);
                case SizeFormat.Ratio16x9: return new Size(16, 9);
                default: return new Size(1, 1);
            }
        }

        // Normalised rectangle between two corners given in any order.
        public Rectangle GetRectangleFromCoordinates(int iLeft, int iTop, int iRight, int iBottom)
        { return new Rectangle(Math.Min(iLeft, iRight), Math.Min(iTop, iBottom), Math.Abs(iRight - iLeft), Math.Abs(iBottom - iTop)); }

        public Rectangle GetRectangleFromCoordinates(PointCoord tTopLeft, PointCoord tBottomRight)
        { return GetRectangleFromCoordinates(tTopLeft.X, tTopLeft.Y, tBottomRight.X, tBottomRight.Y); }

        // The part of the picture inside tRect as a new bitmap; outside the picture it is transparent.
        public Bitmap GetBitmapFromRectangle(Rectangle tRect)
        {
            if (!ImageIsValid() || tRect.Width <= 0 || tRect.Height <= 0)
            {
                return null;
            }
            Bitmap tBitmap = new Bitmap(tRect.Width, tRect.Height, PixelFormat.Format32bppArgb);
            using (Graphics tGraphics = Graphics.FromImage(tBitmap))
                tGraphics.DrawImage(m_tImage, new Rectangle(0, 0, tRect.Width, tRect.Height), tRect, GraphicsUnit.Pixel);
            return tBitmap;
        }

        // The part of the picture inside the path, in a bitmap of the path's bounds; transparent outside the path.
        public Bitmap GetBitmapFromPath(GraphicsPath tPath)
        {
            if (!ImageIsValid() || tPath == null)
            {
                return null;
            }
            Rectangle tRect = Rectangle.Round(tPath.GetBounds());
            if (tRect.Width <= 0 || tRect.Height <= 0)
            {
                return null;
            }
            Bitmap tBitmap = new Bitmap(tRect.Width, tRect.Height, PixelFormat.Format32bppArgb);
            using (Graphics tGraphics = Graphics.FromImage(tBitmap))
            using (GraphicsPath tLocal = (GraphicsPath)tPath.Clone())
            using (Matrix tMatrix = new Matrix())
            {
                tMatrix.Translate(-tRect.X, -tRect.Y);
                tLocal.Transform(tMatrix);
                tGraphics.SetClip(tLocal);
                tGraphics.DrawImage(m_tImage, new Rectangle(0, 0, tRect.Width, tRect.Height), tRect, GraphicsUnit.Pixel);
            }
            return tBitmap;
        }

        private bool GetColorFromPoint(PointCoord tPoint, out Color tColor)
        {
            tColor = Color.Empty;
            if (!ImageIsValid() || tPoint.X < 0 || tPoint.Y < 0 || tPoint.X >= m_tImage.Width || tPoint.Y >= m_tImage.Height)
            {
                return false;
            }
            using (Bitmap tBitmap = new Bitmap(m_tImage))
                tColor = Color.FromArgb(tBitmap.GetPixel(tPoint.X, tPoint.Y).ToArgb() | unchecked((int)0xFF000000));
            return true;
        }

        public void SetForegroundColorFromPoint(PointCoord tPoint)
        {
            Color tColor;
            if (GetColorFromPoint(tPoint, out tColor))
            {
                ForegroundColor = tColor;
            }
        }

        public void SetBackgroundColorFromPoint(PointCoord tPoint)
        {
            Color tColor;
            if (GetColorFromPoint(tPoint, out tColor))
            {
                BackgroundColor = tColor;
            }
        }

        // Splits the picture into iXParts x iYParts pieces, row by row; the last ones take the rest.
        public List<Bitmap> Split(int iXParts, int iYParts)
        {
            List<int> tlX = new List<int>(), tlY = new List<int>();
            if (!ImageIsValid() || iXParts < 1 || iYParts < 1)
            {
                return new List<Bitmap>();
            }
            for (int i = 0; i <= iXParts; i++)
            {
                tlX.Add(m_tImage.Width * i / iXParts);
            }
            for (int i = 0; i <= iYParts; i++)
            {
                tlY.Add(m_tImage.Height * i / iYParts);
            }
            return SplitAt(tlX, tlY);
        }

        // Splits the picture into pieces of iWidth x iHeight, row by row; the last ones are smaller.
        public List<Bitmap> SplitBySize(int iWidth, int iHeight)
        {
            List<int> tlX = new List<int>(), tlY = new List<int>();
            if (!ImageIsValid() || iWidth < 1 || iHeight < 1)
            {
                return new List<Bitmap>();
            }
            for (int i = 0; i < m_tImage.Width; i += iWidth)
            {
                tlX.Add(i);
            }
            for (int i = 0; i < m_tImage.Height; i += iHeight)
            {
                tlY.Add(i);
            }
            tlX.Add(m_tImage.Width);
            tlY.Add(m_tImage.Height);
            return SplitAt(tlX, tlY);
        }

        // Splits the picture along the edges of tRect into up to 9 pieces, row by row.
        public List<Bitmap> Split(Rectangle tRect)
        {
            if (!ImageIsValid())
            {
                return new List<Bitmap>();
            }
            tRect.Intersect(new Rectangle(0, 0, m_tImage.Width, m_tImage.Height));
            return SplitAt(new List<int> { 0, tRect.Left, tRect.Right, m_tImage.Width }, new List<int> { 0, tRect.Top, tRect.Bottom, m_tImage.Height });
        }

        private List<Bitmap> SplitAt(List<int> tlX, List<int> tlY)
        {
            List<Bitmap> tlBitmaps = new List<Bitmap>();
            for (int y = 0; y < tlY.Count - 1; y++)
            {
                for (int x = 0; x < tlX.Count - 1; x++)
                {
                    if (tlX[x + 1] > tlX[x] && tlY[y + 1] > tlY[y])
                    {
                        tlBitmaps.Add(GetBitmapFromRectangle(new Rectangle(tlX[x], tlY[y], tlX[x + 1] - tlX[x], tlY[y + 1] - tlY[y])));
                    }
                }
            }
            return tlBitmaps;
        }

        // Takes a picture of the whole screen with tForm minimised meanwhile.
        public bool LoadFromScreenshot(Form tForm)
        {
            FormWindowState tState = FormWindowState.Normal;
            try
            {
                if (tForm != null)
                {
                    tState = tForm.WindowState;
                    tForm.WindowState = FormWindowState.Minimized;
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(500);
                }
                Rectangle tRect = SystemInformation.VirtualScreen;
                Bitmap tBitmap = new Bitmap(tRect.Width, tRect.Height, PixelFormat.Format32bppArgb);
                using (Graphics tGraphics = Graphics.FromImage(tBitmap))
                    tGraphics.CopyFromScreen(tRect.Location, Point.Empty, tRect.Size);
                SetImage(tBitmap);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                if (tForm != null)
                {
                    tForm.WindowState = tState;
                }
            }
        }

        public Bitmap LoadFromClipboardToBitmap()
        {
            try
            {
                Image tImage = Clipboard.GetImage();
                return tImage == null ? null : new Bitmap(tImage);
            }
            catch (Exception)
            {
                return null;
            }
        }

        // The picture from clipboard text: image file bytes (PNG) in Base64.
        public Bitmap LoadFromClipboardTextToBitmap()
        {
            try
            {
                byte[] byaData = Convert.FromBase64String(Clipboard.GetText().Trim());
                using (Image tImage = Image.FromStream(new MemoryStream(byaData)))
                    return new Bitmap(tImage);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public bool LoadFromClipboard()
        {
            Bitmap tBitmap = LoadFromClipboardToBitmap();
            return tBitmap != null && SetImage(tBitmap);
        }

        public bool LoadFromClipboardText()
        {
            Bitmap tBitmap = LoadFromClipboardTextToBitmap();
            return tBitmap != null && SetImage(tBitmap);
        }

        public void SaveToClipboardFromBitmap(Bitmap tBitmap)
        {
            if (tBitmap != null)
            {
                Clipboard.SetImage(tBitmap);
            }
        }

        // Puts the bitmap on the clipboard as text: its PNG bytes in Base64.
        public void SaveToClipboardTextFromBitmap(Bitmap tBitmap)
        {
            if (tBitmap == null)
            {
                return;
            }
            using (MemoryStream tMS = new MemoryStream())
            {
                tBitmap.Save(tMS, ImageFormat.Png);
                Clipboard.SetText(Convert.ToBase64String(tMS.ToArray()));
            }
        }

        public bool SaveToClipboardText()
        {
            try
            {
                if (!ImageIsValid())
                {
                    return false;
                }
                using (Bitmap tBitmap = new Bitmap(m_tImage))
                    SaveToClipboardTextFromBitmap(tBitmap);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
