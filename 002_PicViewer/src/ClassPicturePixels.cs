using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace PicViewer
{
    /// <summary>
    /// Stellt den direkten Zugriff auf PixelDaten des übergebenen Bildes zur Verfügung.
    /// </summary>
    public class ClassPicturePixels
    {
        /// <summary>
        /// Größer eines Pixels in Byte.
        /// </summary>
        public static int CPCP_PIXEL_SIZE = 4;

        /// <summary>
        /// Variable in der die Kopie des Bildes zwischengespeichert wird.
        /// </summary>
        protected Bitmap m_tBitmap;

        /// <summary>
        /// Variable in der der die direkten Pixeldaten vorgehalten werden.
        /// </summary>
        protected BitmapData m_tBitmapData;

        /// <summary>
        /// Konstruktor für die PicturePixel-Klasse.
        /// </summary>
        /// <param name="tImage">Bild von dem die Pixdle gelesen werden sollen</param>
        public ClassPicturePixels(Image tImage)
        {
            m_tBitmap = new Bitmap(tImage);
        }

        /// <summary>
        /// Konstruktor für die PicturePixel-Klasse.
        /// </summary>
        /// <param name="tBitmap">Bild von dem die Pixdle gelesen werden sollen</param>
        public ClassPicturePixels(Bitmap tBitmap)
        {
            m_tBitmap = new Bitmap(tBitmap);
        }

        /// <summary>
        /// Funktion markiert den Bitmap-Pixelbereich als gesperrt und liefert somit die Unsafe-Daten zur Verfügung.
        /// </summary>
        /// <returns>Gibt true zurück wenn die Sperrung erfolgte, false im Fehlerfall</returns>
        public bool StartImageProcessing()
        {
            try
            {
                //Pixelbereich als gesperrt markieren.
                m_tBitmapData = m_tBitmap.LockBits(
                                    new Rectangle(0, 0, m_tBitmap.Width, m_tBitmap.Height),
                                    ImageLockMode.ReadWrite,
                                    PixelFormat.Format32bppArgb);

                return true;
            }
            //Falls eine Exception auftaucht, dann war was falsch ...
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Funktion entsperrt Bitmap-Pixelbereich nach der Pixelbearbeitung.
        /// </summary>
        /// <returns>Gibt true zurück wenn die Entsperrung erfolgte, false im Fehlerfall</returns>
        public bool FinishImageProcessing()
        {
            try
            {
                //Bereich entsperren.
                m_tBitmap.UnlockBits(m_tBitmapData);

                return true;
            }
            //Falls eine Exception auftaucht, dann war was falsch ...
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Funktion gibt das Ergebnis-Bild zurück
        /// </summary>
        /// <returns>Gibt das bearbeitete Image zurück</returns>
        public Image GetBitmap()
        {
            return m_tBitmap;
        }

        /// <summary>
        /// Liest einen Pixel aus dem Bild aus.
        /// </summary>
        /// <param name="iX">X-Koordinate des Pixels</param>
        /// <param name="iY">Y-Koordinate des Pixels</param>
        /// <returns>Gelesener Pixel oder null im Fehlerfall</returns>
        public BitmapPixel GetPixel(int iX, int iY)
        {
            return GetPixel(new Point(iX, iY));
        }

        /// <summary>
        /// Liest einen Pixel aus dem Bild aus.
        /// </summary>
        /// <param name="tPoint">Position des Pixels</param>
        /// <returns>Gelesener Pixel oder null im Fehlerfall</returns>
        public unsafe BitmapPixel GetPixel(Point tPoint)
        {
            try
            {
                //Security-Test.
                if ((this.m_tBitmap == null) ||
                    (tPoint.X < 0) || (tPoint.X >= this.m_tBitmap.Width) ||
                    (tPoint.Y < 0) || (tPoint.Y >= this.m_tBitmap.Height))
                {
                    //Fehler - ungültiger Pixel
                    return null;
                }

                byte* tScan0 = (byte*)(void*)this.m_tBitmapData.Scan0;

                int iScanLine = tPoint.Y * this.m_tBitmapData.Stride;

                return new BitmapPixel()
                {
                    Blue = tScan0[(tPoint.X * CPCP_PIXEL_SIZE) + iScanLine],
                    Green = tScan0[(tPoint.X * CPCP_PIXEL_SIZE) + 1 + iScanLine],
                    Red = tScan0[(tPoint.X * CPCP_PIXEL_SIZE) + 2 + iScanLine]
                };
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Funktion schreibt den angegebenen Pixel mit der angegebenen Farbe.
        /// </summary>
        /// <param name="iX">X-Koordinate des Pixels</param>
        /// <param name="iY">Y-Koordinate des Pixels</param>
        /// <param name="tPixel">Farbe die gesetzt werden soll</param>
        /// <returns>Gibt true zurück wenn der Pixel geschrieben wurde, false im Fehlerfall</returns>
        public bool SetPixel(int iX, int iY, BitmapPixel tPixel)
        {
            return this.SetPixel(new Point(iX, iY), tPixel);
        }

        /// <summary>
        /// Funktion schreibt den angegebenen Pixel mit der angegebenen Farbe.
        /// </summary>
        /// <param name="tPoint">Position des Pixels</param>
        /// <param name="tPixel">Farbe die gesetzt werden soll</param>
        /// <returns>Gibt true zurück wenn der Pixel geschrieben wurde, false im Fehlerfall</returns>
        public unsafe bool SetPixel(Point tPoint, BitmapPixel tPixel)
        {
            try
            {
                //Security-Test.
                if ((this.m_tBitmap == null) ||
                    (tPoint.X < 0) || (tPoint.X >= this.m_tBitmap.Width) ||
                    (tPoint.Y < 0) || (tPoint.Y >= this.m_tBitmap.Height))
                {
                    //Fehler - ungültiger Pixel
                    return false;
                }

                byte* Item = (byte*)(void*)this.m_tBitmapData.Scan0;
                int iScanLine = tPoint.Y * this.m_tBitmapData.Stride;

                Item[(tPoint.X * CPCP_PIXEL_SIZE) + iScanLine] = tPixel.Blue;
                Item[(tPoint.X * CPCP_PIXEL_SIZE) + 1 + iScanLine] = tPixel.Green;
                Item[(tPoint.X * CPCP_PIXEL_SIZE) + 2 + iScanLine] = tPixel.Red;

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
