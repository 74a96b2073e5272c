using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace PicViewer
{
    public class ClassPictureEffect : ClassPictureDraw
    {

        //--------------------------------------------------------------------
        // Konstanten und Strukturen
        public static string CPCE_ASCII_CHARARCTERS_DEF = "@#8&o:*. ";
        public static string CPCE_ASCII_LINEFEED = "\r\n";
        public static string CPCE_EXTENSION_ASCII = ".txt";

        public const int CPCE_PIXELIZE_SIZE_DEF = 20;
        public const int CPCE_MEDIAN_SIZE_DEF = 4;
        public const int CPCE_BITONAL_TRESHOLD_DEF = 255;
        public const int CPCE_OILPAINTING_LEVELS_DEF = 20;
        public const int CPCE_OILPAINTING_SIZE_DEF = 7;
        public const byte CPCE_FLOODFILL_TOLERANCE_DEF = 10;

        public enum ColorFilter
        {
            Grayscale,
            Sepia,
            SepiaBlue,
            SepiaGreen,
            SepiaRed,
            SepiaPink,
            Invert,
            The70s,
            Polaroid,
            BlackAndWhite
        }

        //--------------------------------------------------------------------
        // Eigenschaften
        public string EffectASCIICharacters { get; set; }
        public byte EffectFloodFillToleranceRed { get; set; }
        public byte EffectFloodFillToleranceGreen { get; set; }
        public byte EffectFloodFillToleranceBlue { get; set; }
        public int EffectPixelSize { get; set; }

        //====================================================================
        // Konstruktor des Objekts
        //	PARAMETER:	-
        //  RETURN:     -
        public ClassPictureEffect()
        {
            InitClassPictureEffect();
        }

        //====================================================================
        // Konstruktor des Objekts
        //	PARAMETER:	-
        //  RETURN:     -
        public ClassPictureEffect(string sFileName)
        {
            InitClassPictureEffect();
            LoadFromFile(sFileName);
        }

        //====================================================================
        // Konstruktor des Objekts
        //	PARAMETER:	-
        //  RETURN:     -
        public ClassPictureEffect(System.Drawing.Image tImage)
        {
            InitClassPictureEffect();
            SetImage(tImage);
        }

        //====================================================================
        // Klasse initialisieren
        //	PARAMETER:	-
        //  RETURN:     -
        protected void InitClassPictureEffect()
        {
            InitClassPicture();
            EffectASCIICharacters = CPCE_ASCII_CHARARCTERS_DEF;
            EffectPixelSize = CPCE_PIXELIZE_SIZE_DEF;
            EffectFloodFillToleranceRed = CPCE_FLOODFILL_TOLERANCE_DEF;
            EffectFloodFillToleranceGreen = CPCE_FLOODFILL_TOLERANCE_DEF;
            EffectFloodFillToleranceBlue = CPCE_FLOODFILL_TOLERANCE_DEF;
        }

        //====================================================================
        // Bild speichern
        //	PARAMETER:	sFileName           (Bilddateiname)
        //  RETURN:     true/false      (erfolgreich gespeichert?)
        public bool SaveToFile(string sFileName)
        {
            if (IsASCIIExtension(sFileName))
            {
                return SaveAsASCII(sFileName);
            }
            else
            {
                return base.SaveToFile(sFileName);
            }
        }

        //====================================================================
        // Anzahl der Farben im Bild ermitteln
        //	PARAMETER:	-
        //  RETURN:     Anzahl der Farben (0 bei Fehler)
        public unsafe int GetColorCount()
        {
            try
            {
                Dictionary<uint, KeyValuePair<int, int>> tColors = new Dictionary < uint, KeyValuePair<int, int> >();
                Bitmap tBitmap;
                BitmapData tBitmapData;
                uint* pu32Pixel = null;
                uint u32Pixel;

                // Parametrierung prüfen
                if (!ImageIsValid())
                {
                    return 0;
                }

                tBitmap = new Bitmap(m_tImage);
                tBitmapData = tBitmap.LockBits(new Rectangle(0, 0, tBitmap.Width, tBitmap.Height),
                                System.Drawing.Imaging.ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);

                // pro Pixelzeile
                for (int v = 0; v < tBitmapData.Height; v++)
                {
                    // Speicheradresse für die Pixelzeile ermitteln
                    pu32Pixel = (uint*)tBitmapData.Scan0;

                    // pro Pixelspalte
                    for (int h = 0; h < tBitmapData.Width; h++)
                    {
                        // Pixelfarbe abrufen
                        u32Pixel = pu32Pixel[tBitmap.Width * v + h];

                        // Index abfragen und ggf. Dictionaryobjekt ergänzen
                        if (!tColors.ContainsKey(u32Pixel))
                        {
                            tColors.Add(u32Pixel, new KeyValuePair<int, int>(h, v));
                        }
                    }
                }

                tBitmap.UnlockBits(tBitmapData);
                tBitmap.Dispose();
                CollectGarbage();

                return tColors.Count;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        //====================================================================
        // Bild drehen
        //	PARAMETER:	fAngle              (Winkel in Grad um den das Bild gedreht werden soll)
        //  RETURN:     true/false      (erfolgreich?)
        public bool RotateByAngle(float fAngle)
        {
            try
            {
                if (!ImageIsValid())
                {
                    return false;
                }

                // nichts zu drehen
                if (fAngle == 0 || fAngle%360 == 0)
                {
                    return false;
                }

                Matrix tMatrix = new Matrix();
                tMatrix.Rotate(fAngle);
                PointF[] tPoints = {
                    new PointF(0, 0),
                    new PointF(m_tImage.Width, 0),
                    new PointF(m_tImage.Width, m_tImage.Height),
                    new PointF(0, m_tImage.Height),
                    };
                tMatrix.TransformPoints(tPoints);

                float fXmin, fXmax, fYmin, fYmax;
                RotateByAngle_GetPointBounds(tPoints, out fXmin, out fXmax, out fYmin, out fYmax);
                int iNewWidth = (int)System.Math.Round(fXmax - fXmin);
                int iNewHeight = (int)System.Math.Round(fYmax - fYmin);
                Bitmap tNewBitmap = new Bitmap(iNewWidth, iNewHeight, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                Matrix tNewMatrix = new Matrix();
                tNewMatrix.RotateAt(fAngle, new PointF(iNewWidth / 2f, iNewHeight / 2f));

                using (Graphics tGraphics = Graphics.FromImage(tNewBitmap))
                {
                    tGraphics.InterpolationMode = InterpolationMode.High;
                    tGraphics.Clear(BackgroundColor);
                    tGraphics.Transform = tNewMatrix;
                    int x = (iNewWidth - m_tImage.Width) / 2;
                    int y = (iNewHeight - m_tImage.Height) / 2;
                    tGraphics.DrawImage(m_tImage, x, y);
                    tGraphics.Dispose();
                }
                m_tImage = tNewBitmap;
                tMatrix.Dispose();
                tNewMatrix.Dispose();
                CollectGarbage();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        //====================================================================
        // Begrenzung der gedrehten Eckpunkte ermitteln
        //	PARAMETER:	taPoints       (Eckpunkte)
        //  RETURN:     -
        private void RotateByAngle_GetPointBounds(PointF[] taPoints, out float fXmin, out float fXmax, out float fYmin, out float fYmax)
        {
            fXmin = taPoints[0].X;
            fXmax = fXmin;
            fYmin = taPoints[0].Y;
            fYmax = fYmin;
            foreach (PointF tPoint in taPoints)
            {
                if (fXmin > tPoint.X)
                {
                    fXmin = tPoint.X;
                }
                if (fXmax < tPoint.X)
                {
                    fXmax = tPoint.X;
                }
                if (fYmin > tPoint.Y)
                {
                    fYmin = tPoint.Y;
                }
                if (fYmax < tPoint.Y)
                {
                    fYmax = tPoint.Y;
                }
            }
        }

        //====================================================================
        // Bild flippen
        //	PARAMETER:	bFlipHorizontally   (horizontal flippen)
        //              bFlipVertically     (vertikal flippen)
        //  RETURN:     true/false      (erfolgreich?)
        // Quelle:      http://stackoverflow.com/questions/2411081/mirroring-bitmaps-in-c-sharp
        public bool FlipImage(bool bFlipHorizontally, bool bFlipVertically)
        {
            if (!ImageIsValid() || (!bFlipHorizontally && !bFlipVertically))
            {
                return false;
            }

            Bitmap tNewBitmap = new Bitmap(m_tImage.Width, m_tImage.Height, PixelFormat.Format32bppArgb);
            Graphics tGraphics = Graphics.FromImage(tNewBitmap);
            Matrix tMatrix = null;
            tGraphics.Clear(BackgroundColor);

            if (bFlipHorizontally && bFlipVertically != false)
            {
                // flip horizontally and vertically
                tMatrix = new Matrix(-1, 0, 0, -1, 0, 0);
                tMatrix.Translate(tNewBitmap.Width, tNewBitmap.Height, MatrixOrder.Append);
            }
            else if (bFlipVertically)
            {
                // flip vertically
                tMatrix = new Matrix(1, 0, 0, -1, 0, 0);
                tMatrix.Translate(0, tNewBitmap.Height, MatrixOrder.Append);
            }
            else
            {
                // flip horizontally
                tMatrix = new Matrix(-1, 0, 0, 1, 0, 0);
                tMatrix.Translate(tNewBitmap.Width, 0, MatrixOrder.Append);
            }

            tGraphics.Transform = tMatrix;
            tGraphics.DrawImage(m_tImage, 0, 0);

            m_tImage = tNewBitmap;
            tGraphics.Dispose();
            tMatrix.Dispose() ;
            CollectGarbage();
            return true;
        }
        
        //====================================================================
        // Farbfilter ausführen
        //	PARAMETER:	tFilter         (Filter)
        //  RETURN:     true/false      (erfolgreich?)
        public bool ApplyColorFilter(ColorFilter tFilter)
        {
            ColorMatrix tMatrix;
            switch (tFilter)
            {
                case ColorFilter.Sepia:
                    tMatrix = GetColorMatrixSepia();
                    break;
                case ColorFilter.SepiaBlue:
                    tMatrix = GetColorMatrixSepiaColored(false, false, true);
                    break;
                case ColorFilter.SepiaGreen:
                    tMatrix = GetColorMatrixSepiaColored(false, true, false);
                    break;
                case ColorFilter.SepiaRed:
                    tMatrix = GetColorMatrixSepiaColored(true, false, false);
                    break;
                case ColorFilter.SepiaPink:
                    tMatrix = GetColorMatrixSepiaColored(true, false, true);
                    break;
                case ColorFilter.Invert:
                    tMatrix = GetColorMatrixInvert();
                    break;
                case ColorFilter.Polaroid:
                    tMatrix = GetColorMatrixPolaroid();
                    break;
                case ColorFilter.The70s:
                    tMatrix = GetColorMatrixThe70s();
                    break;
                case ColorFilter.BlackAndWhite:
                    tMatrix = GetColorMatrixBlackAndWhite();
                    break;
                default:
                    tMatrix = GetColorMatrixGrayscale();
                    break;
            }

            return ApplyColorMatrix(tMatrix);
        }

        //====================================================================
        // Helligkeitsfilter ausführen
        //	PARAMETER:	fBrightness     (Helligkeit)
        //  RETURN:     true/false      (erfolgreich?)
        public bool ApplyBrightness(float fBrightness)
        {
            // Wertigkeit prüfen
            if (fBrightness > 100 || fBrightness < -100)
            {
                fBrightness = 0;
            }

            if (fBrightness != 0)
            {
                fBrightness /= 100;
            }

            ColorMatrix tMatrix = GetColorMatrixBrightness(fBrightness);
            return ApplyColorMatrix(tMatrix);
        }

        //====================================================================
        // Kontrast erhöhen
        //	PARAMETER:	fContrast       (Kontrast)
        //  RETURN:     true/false      (erfolgreich?)
        // Quelle:      http://www.techrepublic.com/blog/programming-and-development/-gosh-i-wish-my-images-were-sharper-and-had-more-contrast-well/764
        public unsafe bool ApplyContrast(float fContrast)
        {
            try
            {
                Bitmap tBitmap;
                BitmapData tBitmapData;
                byte[] taColors = new byte[256];
                double dValue = 0;
                double dContrast = (100.0 + fContrast) / 100.0;
                int iOffset = 4; // 32BppArgb = 4

                // Parametrierung prüfen
                if (!ImageIsValid())
                {
                    return false;
                }

                // Werte initialisieren
                tBitmap = new Bitmap(m_tImage);
                tBitmapData = tBitmap.LockBits(new Rectangle(0, 0, tBitmap.Width, tBitmap.Height),
                                ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
                dContrast *= dContrast;

                for (int i = 0; i < 256; ++i)
                {
                    dValue = i;
                    dValue /= 255;
                    dValue -= 0.5;
                    dValue *= dContrast;
                    dValue += 0.5;
                    dValue *= 255;

                    if (dValue < 0)
                    {
                        dValue = 0;
                    }
                    if (dValue > 255)
                    {
                        dValue = 255;
                    }

                    taColors[i] = (byte)dValue;
                }

                for (int y = 0; y < tBitmapData.Height; ++y)
                {
                    byte* pByte = (byte*)tBitmapData.Scan0 + (y * tBitmapData.Stride);

                    for (int x = 0; x < tBitmapData.Width; ++x)
                    {
                        pByte[x * iOffset] = taColors[pByte[x * iOffset]];
                        pByte[x * iOffset + 1] = taColors[pByte[x * iOffset + 1]];
                        pByte[x * iOffset + 2] = taColors[pByte[x * iOffset + 2]];
                    }
                }

                tBitmap.UnlockBits(tBitmapData);
                m_tImage = tBitmap;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        //====================================================================
        // Solarisierung ausführen
        //	PARAMETER:	-
        //  RETURN:     true/false      (erfolgreich?)
        // Quelle:      http://www.techrepublic.com/blog/programming-and-development/create-a-kodachrome-effect-in-c-/759
        public unsafe bool ApplySolarize()
        {
            try
            {
                Bitmap tBitmap;
                BitmapData tBitmapData;
                int iOffset = 4; // 32BppArgb = 4

                // Parametrierung prüfen
                if (!ImageIsValid())
                {
                    return false;
                }

                // Werte initialisieren
                tBitmap = new Bitmap(m_tImage);
                tBitmapData = tBitmap.LockBits(new Rectangle(0, 0, tBitmap.Width, tBitmap.Height),
                                ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);

                for (int y = 0; y < tBitmapData.Height; ++y)
                {
                    byte* pByte = (byte*)tBitmapData.Scan0 + (y * tBitmapData.Stride);

                    for (int x = 0; x < tBitmapData.Width; ++x)
                    {
                        if (pByte[x * iOffset] < 128)
                        {
                            pByte[x * iOffset] = (byte)(255 - pByte[x * iOffset]);
                        }

                        if (pByte[x * iOffset + 1] < 128)
                        {
                            pByte[x * iOffset + 1] = (byte)(255 - pByte[x * iOffset + 1]);
                        }

                        if (pByte[x * iOffset + 2] < 128)
                        {
                            pByte[x * iOffset + 2] = (byte)(255 - pByte[x * iOffset + 2]);
                        }
                    }
                }

                tBitmap.UnlockBits(tBitmapData);
                m_tImage = tBitmap;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        //====================================================================
        // Emboss-Effekt ausführen
        //	PARAMETER:	-
        //  RETURN:     true/false      (erfolgreich?)
        // http://www.codeproject.com/Articles/194469/Image-Filters-in-C
        public unsafe bool ApplyEmboss()
        {
            try
            {
                Bitmap tBitmap;
                BitmapData tBitmapData;
                int iOffset = 4; // 32BppArgb = 4

                // Parametrierung prüfen
                if (!ImageIsValid())
                {
                    return false;
                }

                // Werte initialisieren
                tBitmap = new Bitmap(m_tImage);
                tBitmapData = tBitmap.LockBits(new Rectangle(0, 0, tBitmap.Width, tBitmap.Height),
                                ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);


                for (int y = 0; y < tBitmapData.Height - 1; ++y)
                {
                    byte* pByte1 = (byte*)tBitmapData.Scan0 + (y * tBitmapData.Stride);
                    byte* pByte2 = (byte*)tBitmapData.Scan0 + ((y + 1) * tBitmapData.Stride);

                    for (int x = 0; x < tBitmapData.Width - 1; ++x)
                    {
                        // Blue
                        pByte1[x * iOffset] = (byte)Math.Max(Math.Min(pByte1[x * iOffset] - pByte2[(x + 1) * iOffset] + 128, 255), 0);
                        // Green
                        pByte1[x * iOffset + 1] = (byte)Math.Max(Math.Min(pByte1[x * iOffset + 1] - pByte2[(x + 1) * iOffset + 1] + 128, 255), 0);
                        // Red
                        pByte1[x * iOffset + 2] = (byte)Math.Max(Math.Min(pByte1[x * iOffset + 2] - pByte2[(x + 1) * iOffset + 2] + 128, 255), 0);
                    }
                }

                tBitmap.UnlockBits(tBitmapData);
                m_tImage = tBitmap;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        //====================================================================
        // Negativ
        //	PARAMETER:	-
        //  RETURN:     true/false      (erfolgreich?)
        public unsafe bool ApplyInverAlpha()
        {
            try
            {
                Bitmap tBitmap;
                BitmapData tBitmapData;
                int iOffset = 4; // 32BppArgb = 4

                // Parametrierung prüfen
                if (!ImageIsValid())
                {
                    return false;
                }

                // Werte initialisieren
                tBitmap = new Bitmap(m_tImage);
                tBitmapData = tBitmap.LockBits(new Rectangle(0, 0, tBitmap.Width, tBitmap.Height),
                                ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);

                for (int y = 0; y < tBitmapData.Height; ++y)
                {
                    byte* pByte1 = (byte*)tBitmapData.Scan0 + (y * tBitmapData.Stride);

                    for (int x = 0; x < tBitmapData.Width; ++x)
                    {
                        byte bCol;
                        bCol = pByte1[x * iOffset + 3];
                        pByte1[x * iOffset + 3] = (byte)(255 - bCol);
                    }
                }

                tBitmap.UnlockBits(tBitmapData);
                m_tImage = tBitmap;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        //====================================================================
        // Pixelgröße vergrößern
        //	PARAMETER:	iPixelSize      (Pixelgröße)
        //  RETURN:     true/false      (erfolgreich?)
        public unsafe bool ApplyPixelize(int iPixelSize = CPCE_PIXELIZE_SIZE_DEF)
        {
            try
            {
                Dictionary<uint, KeyValuePair<int, int>> tColors = new Dictionary<uint, KeyValuePair<int, int>>();
                Bitmap tBitmap;
                BitmapData tBitmapData;
                uint* pu32Src = null;
                uint u32Src;
                int iOffsetV = 0;
                int iOffsetH = 0;

                // Parametrierung prüfen
                if (!ImageIsValid() || iPixelSize < 2)
                {
                    return false;
                }

                tBitmap = new Bitmap(m_tImage);
                tBitmapData = tBitmap.LockBits(new Rectangle(0, 0, tBitmap.Width, tBitmap.Height),
                                ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);

                // gesamtes Bild
                for (int v = 0; v < tBitmapData.Height; v++)
                {
                    // Speicheradresse für die Pixelzeile ermitteln
                    pu32Src = (uint*)tBitmapData.Scan0;

                    // pro Zeile
                    for (int h = 0; h < tBitmapData.Width; h++)
                    {
                        // Pixelfarbe abrufen
                        u32Src = pu32Src[tBitmap.Width * (v - iOffsetV) + (h - iOffsetH)];
                        pu32Src[tBitmap.Width * v + h] = u32Src;

                        // Index abfragen und ggf. Dictionaryobjekt ergänzen
                        if (!tColors.ContainsKey(u32Src))
                        {
                            tColors.Add(u32Src, new KeyValuePair<int, int>(h, v));
                        }

                        iOffsetH++;
                        if (iOffsetH >= iPixelSize)
                        {
                            iOffsetH = 0;
                        }
                    }

                    iOffsetH = 0;
                    iOffsetV++;
                    if (iOffsetV >= iPixelSize)
                    {
                        iOffsetV = 0;
                    }
                }

                tBitmap.UnlockBits(tBitmapData);
                m_tImage = tBitmap;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        //====================================================================
        // Farbanteile zyklisch vertauschen
        //	PARAMETER:	-
        //  RETURN:     true/false      (erfolgreich?)
        public unsafe bool ApplyRGBShift()
        {
            try
            {
                Bitmap tBitmap;
                BitmapData tBitmapData;
                int iOffset = 4; // 32BppArgb = 4
                byte bTmp;

                // Parametrierung prüfen
                if (!ImageIsValid())
                {
                    return false;
                }

                // Werte initialisieren
                tBitmap = new Bitmap(m_tImage);
                tBitmapData = tBitmap.LockBits(new Rectangle(0, 0, tBitmap.Width, tBitmap.Height),
                                ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);


                for (int y = 0; y < tBitmapData.Height; ++y)
                {
                    byte* pByte1 = (byte*)tBitmapData.Scan0 + (y * tBitmapData.Stride);

                    for (int x = 0; x < tBitmapData.Width; ++x)
                    {
                        bTmp = pByte1[x * iOffset + 2]; // Round Red
                        pByte1[x * iOffset + 2] = pByte1[x * iOffset + 1]; // Green
                        pByte1[x * iOffset + 1] = pByte1[x * iOffset]; // Blue
                        pByte1[x * iOffset] = bTmp;
                    }
                }

                tBitmap.UnlockBits(tBitmapData);
                m_tImage = tBitmap;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        //====================================================================
        // Farbanteile multiplizieren
        //	PARAMETER:	fRed            (Rotanteil)
        //              fGreen          (Grünanteil)
        //              fBlue           (Blauanteil)
        //  RETURN:     true/false      (erfolgreich?)
        public bool ApplyScaleColors(float fRed, float fGreen, float fBlue)
        {
            // Wertigkeit prüfen
            if (fRed > 100 || fRed < -100)
            {
                fRed = 0;
            }

            if (fRed != 0)
            {
                fRed /= 100;
            }

            if (fGreen > 100 || fGreen < -100)
            {
                fGreen = 0;
            }

            if (fGreen != 0)
            {
                fGreen /= 100;
            }

            if (fBlue > 100 || fBlue < -100)
            {
                fBlue = 0;
            }

            if (fBlue != 0)
            {
                fBlue /= 100;
            }

            ColorMatrix tMatrix = GetColorsMatrixScale(fRed, fGreen, fBlue);
            return ApplyColorMatrix(tMatrix);
        }

        //====================================================================
        // Bild ergänzen um zufällige Farben
        //	PARAMETER:	bGrayscale      (nur Graustufen)
        //              bUseRed         (Rot im Vergleich verwenden)
        //              bUseGreen       (Grün im Vergleich verwenden)
        //              bUseBlue        (Blau im Vergleich verwenden)
        //              bDoRed          (Rot ergänzen)
        //              bDoGreen        (Grün ergänzen)
        //              bDoBlue         (Blau ergänzen)
        //              iMinVal         (minimaler zu ergänzender Wert)
        //              iMaxVal         (maximaler zu ergänzender Wert)
        //  RETURN:     true/false      (erfolgreich?)
        public unsafe bool ApplyRandom(bool bGrayscale = false, bool bUseRed = true, bool bUseGreen = true, bool bUseBlue = true, 
                                        bool bDoRed = true, bool bDoGreen = true, bool bDoBlue = true, int iMinVal = 0, int iMaxVal = 255)
        {
            try
            {
                Bitmap tBitmap;
                BitmapData tBitmapData;
                Random tRandom = new Random();
                int iOffset = 4; // 32BppArgb = 4
                byte bVal;

                // Parametrierung prüfen
                if (!ImageIsValid())
                {
                    return false;
                }

                // Werte initialisieren
                tBitmap = new Bitmap(m_tImage);
                tBitmapData = tBitmap.LockBits(new Rectangle(0, 0, tBitmap.Width, tBitmap.Height),
                                ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);

                for (int y = 0; y < tBitmapData.Height; ++y)
                {
                    byte* pByte = (byte*)tBitmapData.Scan0 + (y * tBitmapData.Stride);

                    for (int x = 0; x < tBitmapData.Width; ++x)
                    {
                        if (bGrayscale)
                        {
                            bVal = (byte)(iMinVal + tRandom.Next(iMaxVal - iMinVal));
                            pByte[x * iOffset] = bVal;
                            pByte[x * iOffset + 1] = bVal;
                            pByte[x * iOffset + 2] = bVal;
                        }
                        else
                        {
                            if (bDoBlue)
                            {
                                bVal = (byte)(iMinVal + tRandom.Next(iMaxVal - iMinVal));
                                if (bUseBlue)
                                {
                                    *(pByte + (x * iOffset) + 0) = (byte)(*(pByte + (x * iOffset) + 0) & bVal);
                                }
                                else
                                {
                                    pByte[x * iOffset] = bVal;
                                }
                            }
                            if (bDoGreen)
                            {
                                bVal = (byte)(iMinVal + tRandom.Next(iMaxVal - iMinVal));
                                if (bUseGreen)
                                {
                                    *(pByte + (x * iOffset + 1) + 0) = (byte)(*(pByte + (x * iOffset + 1) + 0) & bVal);
                                }
                                else
                                {
                                    pByte[x * iOffset + 1] = bVal;
                                }
                            }
                            if (bDoRed)
                            {
                                bVal = (byte)(iMinVal + tRandom.Next(iMaxVal - iMinVal));
                                if (bUseRed)
                                {
                                    *(pByte + (x * iOffset + 2) + 0) = (byte)(*(pByte + (x * iOffset + 2) + 0) & bVal);
                                }
                                else
                                {
                                    pByte[x * iOffset + 2] = bVal;
                                }
                            }
                        }
                    }
                }

                tBitmap.UnlockBits(tBitmapData);
                m_tImage = tBitmap;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        //====================================================================
        // Bild weichzeichnen
        //	PARAMETER:	-
        //  RETURN:     true/false      (erfolgreich?)
        // http://www.codeproject.com/Articles/194469/Image-Filters-in-C
        public unsafe bool ApplySmoothing()
        {
            try
            {
                Bitmap tBitmap;
                BitmapData tBitmapData;
                int iOffset = 4; // 32BppArgb = 4
                int iRed, iGreen, iBlue;

                // Parametrierung prüfen
                if (!ImageIsValid())
                {
                    return false;
                }

                // Werte initialisieren
                tBitmap = new Bitmap(m_tImage);
                tBitmapData = tBitmap.LockBits(new Rectangle(0, 0, tBitmap.Width, tBitmap.Height),
                                ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);

                for (int y = 1; y < tBitmapData.Height - 1; ++y)
                {
                    byte* pByte1 = (byte*)tBitmapData.Scan0 + ((y - 1) * tBitmapData.Stride);
                    byte* pByte2 = (byte*)tBitmapData.Scan0 + (y * tBitmapData.Stride);
                    byte* pByte3 = (byte*)tBitmapData.Scan0 + ((y + 1) * tBitmapData.Stride);

                    for (int x = 1; x < tBitmapData.Width - 1; ++x)
                    {
                        // Blue
                        iBlue = pByte1[(x - 1) * iOffset] + pByte1[x * iOffset] + pByte1[(x + 1) * iOffset] +
                                pByte2[(x - 1) * iOffset] + pByte2[x * iOffset] + pByte2[(x + 1) * iOffset] +
                                pByte3[(x - 1) * iOffset] + pByte3[x * iOffset] + pByte3[(x + 1) * iOffset];
                        // Green
                        iGreen = pByte1[(x - 1) * iOffset + 1] + pByte1[x * iOffset + 1] + pByte1[(x + 1) * iOffset + 1] +
                                 pByte2[(x - 1) * iOffset + 1] + pByte2[x * iOffset + 1] + pByte2[(x + 1) * iOffset + 1] +
                                 pByte3[(x - 1) * iOffset + 1] + pByte3[x * iOffset + 1] + pByte3[(x + 1) * iOffset + 1];
                        // Red
                        iRed = pByte1[(x - 1) * iOffset + 2] + pByte1[x * iOffset + 2] + pByte1[(x + 1) * iOffset + 2] +
                               pByte2[(x - 1) * iOffset + 2] + pByte2[x * iOffset + 2] + pByte2[(x + 1) * iOffset + 2] +
                               pByte3[(x - 1) * iOffset + 2] + pByte3[x * iOffset + 2] + pByte3[(x + 1) * iOffset + 2];

                        pByte2[x * iOffset] = (byte)(iBlue / 9);
                        pByte2[x * iOffset + 1] = (byte)(iGreen / 9);
                        pByte2[x * iOffset + 2] = (byte)(iRed / 9);
                    }
                }

                tBitmap.UnlockBits(tBitmapData);
                m_tImage = tBitmap;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        //====================================================================
        // Schärfen des Bildes
        //	PARAMETER:	-
        //  RETURN:     true/false      (erfolgreich?)
        // http://www.codeproject.com/Articles/194469/Image-Filters-in-C
        public unsafe bool ApplySharpen()
        {
            try
            {
                Bitmap tBitmap;
                BitmapData tBitmapData;
                int iOffset = 4; // 32BppArgb = 4
                int iRed, iGreen, iBlue;

                // Parametrierung prüfen
                if (!ImageIsValid())
                {
                    return false;
                }

                // Werte initialisieren
                tBitmap = new Bitmap(m_tImage);
                tBitmapData = tBitmap.LockBits(new Rectangle(0, 0, tBitmap.Width, tBitmap.Height),
                                ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);

                for (int y = 1; y < tBitmapData.Height; ++y)
                {
                    byte* pByte1 = (byte*)tBitmapData.Scan0 + ((y - 1) * tBitmapData.Stride);
                    byte* pByte2 = (byte*)tBitmapData.Scan0 + (y * tBitmapData.Stride);

                    for (int x = 1; x < tBitmapData.Width; ++x)
                    {
                        // Blue
                        iBlue = (int)(pByte2[x * iOffset] + 0.5 * (pByte2[x * iOffset] - pByte1[(x - 1) * iOffset]));
                        // Green
                        iGreen = (int)(pByte2[x * iOffset + 1] + 0.5 * (pByte2[x * iOffset + 1] - pByte1[(x - 1) * iOffset + 1]));
                        // Red
                        iRed = (int)(pByte2[x * iOffset + 2] + 0.5 * (pByte2[x * iOffset + 2] - pByte1[(x - 1) * iOffset + 2]));

                        if (iBlue > 255)
                        {
                            iBlue = 255;
                        }
                        else if (iBlue < 0)
                        {
                            iBlue = 0;
                        }
                        if (iGreen > 255)
                        {
                            iGreen = 255;
                        }
                        else if (iGreen < 0)
                        {
                            iGreen = 0;
                        }
                        if (iRed > 255)
                        {
                            iRed = 255;
                        }
                        else if (iRed < 0)
                        {
                            iRed = 0;
                        }

                        pByte2[x * iOffset] = (byte)iBlue;
                        pByte2[x * iOffset + 1] = (byte)iGreen;
                        pByte2[x * iOffset + 2] = (byte)iRed;
                    }
                }
                tBitmap.UnlockBits(tBitmapData);
                m_tImage = tBitmap;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        //====================================================================
        // Normalisierung ausführen
        //	PARAMETER:	bGrayscale          (in Graustufen umwandeln / 3x Farbe nutzen)
        //              fBlackPointPercent  (Schwarzpunkt)
        //              fWhitePointPercent  (Weißpunkt)
        //  RETURN:     true/false          (erfolgreich?)
        //  SEE:        http://www.imagemagick.org/Usage/color_mods/
        public unsafe bool ApplyNormalization(bool bGrayscale, float fBlackPointPercent = 0.1f, float fWhitePointPercent = 0.1f)
        {
            try
            {
                Bitmap tBitmap1, tBitmap2;
                BitmapData tBitmapData1, tBitmapData2;
                byte* pu8Pixel1, pu8Pixel2;
                byte u8Pixel;
                int iStride;
                double dHistogramCountBlackPoint, dHistogramCountWhitePoint, dStretchFactor;
                int[] taHistogram = new int[256];
                int iPixelCount;
                int iLimitLow = 0;
                int iLimitHigh = 255;
                int iTmpCount = 0;

                // Parametrierung prüfen
                if (!ImageIsValid())
                {
                    return false;
                }

                // Werte initialisieren
                tBitmap1 = new Bitmap(m_tImage);
                tBitmapData1 = tBitmap1.LockBits(new Rectangle(0, 0, tBitmap1.Width, tBitmap1.Height), 
                    ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);

                // neue Zielinhalte
                tBitmap2 = new Bitmap(tBitmap1.Width, tBitmap1.Height, PixelFormat.Format32bppArgb);
                tBitmapData2 = tBitmap2.LockBits(new Rectangle(0, 0, tBitmap2.Width, tBitmap2.Height),
                    ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);

                // Histogramm generieren
                iStride = tBitmapData1.Stride;
                pu8Pixel1 = (byte*)tBitmapData1.Scan0;

                for (int v = 0; v < tBitmap1.Height; v++)
                {
                    for (int h = 0; h < tBitmap1.Width; h++)
                    {
                        // Baustein 0 enthält den blauen Farbanteil
                        taHistogram[pu8Pixel1[v * iStride + h * 4]]++;
                    }
                }

                iPixelCount = tBitmap1.Width * tBitmap1.Height;

                // Schwarz-Pixel
                dHistogramCountBlackPoint = iPixelCount * fBlackPointPercent;
                for (; iLimitLow < 255; iLimitLow++)
                {
                    iTmpCount += taHistogram[iLimitLow];
                    if (iTmpCount > dHistogramCountBlackPoint)
                    {
                        break;
                    }
                }

                // Weiß-Pixel
                dHistogramCountWhitePoint = iPixelCount * fWhitePointPercent;
                iTmpCount = 0;
                for (; iLimitHigh > 0; iLimitHigh--)
                {
                    iTmpCount += taHistogram[iLimitHigh];
                    if (iTmpCount > dHistogramCountWhitePoint)
                    {
                        break;
                    }
                }

                // Quotient; ohne Spannweite bleiben die Werte, wie sie sind
                if (iLimitHigh <= iLimitLow)
                {
                    iLimitLow = 0;
                    iLimitHigh = 255;
                }
                dStretchFactor = 255.0 / (iLimitHigh - iLimitLow);

                pu8Pixel2 = (byte*)tBitmapData2.Scan0;
                for (int v = 0; v < tBitmap1.Height; v++)
                {
                    for (int h = 0; h < tBitmap1.Width; h++)
                    {
                        int iPos = v * iStride + h * 4;

                        if (bGrayscale)
                        {
                            // ein Farbanteil für alle Komponenten
                            u8Pixel = (byte)Math.Min(Math.Max(Math.Round((pu8Pixel1[iPos + 0] - iLimitLow) * dStretchFactor), 0), 255);
                            pu8Pixel2[iPos + 0] = u8Pixel;
                            pu8Pixel2[iPos + 1] = u8Pixel;
                            pu8Pixel2[iPos + 2] = u8Pixel;
                            pu8Pixel2[iPos + 3] = 255;
                        }
                        else
                        {
                            // berechnen je Farbkomponente
                            u8Pixel = (byte)Math.Min(Math.Max(Math.Round((pu8Pixel1[iPos + 0] - iLimitLow) * dStretchFactor), 0), 255);
                            pu8Pixel2[iPos + 0] = u8Pixel;
                            u8Pixel = (byte)Math.Min(Math.Max(Math.Round((pu8Pixel1[iPos + 1] - iLimitLow) * dStretchFactor), 0), 255);
                            pu8Pixel2[iPos + 1] = u8Pixel;
                            u8Pixel = (byte)Math.Min(Math.Max(Math.Round((pu8Pixel1[iPos + 2] - iLimitLow) * dStretchFactor), 0), 255);
                            pu8Pixel2[iPos + 2] = u8Pixel;
                            pu8Pixel2[iPos + 3] = 255;
                        }
                    }
                }

                // Bitmapdaten freigeben
                tBitmap1.UnlockBits(tBitmapData1);
                tBitmap2.UnlockBits(tBitmapData2);
                m_tImage = tBitmap2;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        //-------------------------------------------------------------------
        // Füllen bzw. Ersetzen bzw. Umwandeln von Farbbereichen

        //====================================================================
        // Farbbereich füllen
        //	PARAMETER:	tPoint          (Koordinaten)
        //              tColor          (neue Farbe)
        //  RETURN:     true/false      (erfolgreich?)
        public bool ApplyFloodFill(Point tPoint, Color tColor)
        {
            return ApplyFloodFill(tPoint, tColor, EffectFloodFillToleranceRed, EffectFloodFillToleranceGreen,EffectFloodFillToleranceBlue);
        }

        //====================================================================
        // Farbbereich füllen
        //	PARAMETER:	tPoint          (Koordinaten)
        //              tColor          (neue Farbe)
        //              bToleranceRed   (Toleranzwert Rot)
        //              bToleranceGreen (Toleranzwert Grün)
        //              bToleranceBlue  (Toleranzwert Blau)            
        //  RETURN:     true/false      (erfolgreich?)
        public bool ApplyFloodFill(Point tPoint, Color tColor, byte bToleranceRed, byte bToleranceGreen, byte bToleranceBlue)
        {
            ClassPicturePixels tPixels = new ClassPicturePixels(m_tImage);
            Stack<Point> tPoints = new Stack<Point>();
            BitmapPixel tPixelSource;
            BitmapPixel tPixelTarget = new BitmapPixel(tColor);
            try
            {
                tPixels.StartImageProcessing();
                tPixelSource = tPixels.GetPixel(tPoint);
                tPoints.Push(tPoint);

                // Quell- und Zielfarbe gleich?
                if (tPixelSource.IsSimilarTo(tPixelTarget, bToleranceRed, bToleranceGreen, bToleranceBlue))
                {
                    tPixels.FinishImageProcessing();
                    return false;
                }

                tPoints.Push(tPoint);

                // Koordinaten im Stapel verarbeiten
                while (tPoints.Count != 0)
                {
                    Point tTmpPoint = tPoints.Pop();
                    int iy1 = tTmpPoint.Y;
                    bool bSpanLeft = false, bSpanRight = false;

                    // Linie nach oben prüfen und wenn gleich dann speichern
                    while (iy1 >= 0 && tPixels.GetPixel(tTmpPoint.X, iy1).IsSimilarTo(tPixelSource, bToleranceRed, bToleranceGreen, bToleranceBlue) )
                    {
                        iy1--;
                    }
                        
                    // da wir einen Schritt zu weit waren...
                    iy1++;

                    while (iy1 < m_tImage.Height && tPixels.GetPixel(tTmpPoint.X, iy1).IsSimilarTo(tPixelSource, bToleranceRed, bToleranceGreen, bToleranceBlue))
                    {
                        tPixels.SetPixel(tTmpPoint.X, iy1, tPixelTarget);

                        if (tTmpPoint.X > 0 && tPixels.GetPixel(tTmpPoint.X-1, iy1).IsSimilarTo(tPixelSource, bToleranceRed, bToleranceGreen, bToleranceBlue) )
                        {
                            tPoints.Push(new Point(tTmpPoint.X - 1, iy1));
                            bSpanLeft = true;
                        }
                        else if (bSpanLeft && tTmpPoint.X - 1 < 0 && !tPixels.GetPixel(tTmpPoint.X - 1, iy1).IsSimilarTo(tPixelSource, bToleranceRed, bToleranceGreen, bToleranceBlue))
                        {
                            bSpanLeft = false;
                        }

                        if (!bSpanRight && tTmpPoint.X < m_tImage.Width - 1 && tPixels.GetPixel(tTmpPoint.X + 1, iy1).IsSimilarTo(tPixelSource, bToleranceRed, bToleranceGreen, bToleranceBlue))
                        {
                            tPoints.Push(new Point(tTmpPoint.X + 1, iy1));
                            bSpanRight = true;
                        }
                        else if (bSpanRight && tTmpPoint.X < m_tImage.Width - 1 && !tPixels.GetPixel(tTmpPoint.X + 1, iy1).IsSimilarTo(tPixelSource, bToleranceRed, bToleranceGreen, bToleranceBlue))
                        {
                            bSpanRight = false;
                        }

                        iy1++;
                    }
                }

                tPixels.FinishImageProcessing();
                tPoints.Clear();
                m_tImage = tPixels.GetBitmap();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        //====================================================================
        // Farbe ersetzen
        //	PARAMETER:	tColorSource    (aktuelle Farbe)
        //              tColorDest      (neue Farbe)
        //  RETURN:     true/false      (erfolgreich?)
        public bool ApplyReplaceColor(Color tColorSource, Color tColorDest)
        {
            return ApplyReplaceColor(tColorSource, tColorDest, EffectFloodFillToleranceRed, EffectFloodFillToleranceGreen, EffectFloodFillToleranceBlue);
        }

        //====================================================================
        // Farbe ersetzen
        //	PARAMETER:	tColorSource    (aktuelle Farbe)
        //              tColorDest      (neue Farbe)
        //              bToleranceRed   (Toleranzwert Rot)
        //              bToleranceGreen (Toleranzwert Grün)
        //              bToleranceBlue  (Toleranzwert Blau)            
        //  RETURN:     true/false      (erfolgreich?)
        public bool ApplyReplaceColor(Color tColorSource, Color tColorDest, byte bToleranceRed, byte bToleranceGreen, byte bToleranceBlue)
        {
            ClassPicturePixels tPixels = new ClassPicturePixels(m_tImage);
            BitmapPixel tPixelSource = new BitmapPixel(tColorSource);
            BitmapPixel tPixelTarget = new BitmapPixel(tColorDest);
            try
            {
                tPixels.StartImageProcessing();
                for (int iy = 0; iy < m_tImage.Height; iy++)
                {
                    for (int ix = 0; ix < m_tImage.Width; ix++)
                    {
                        if (tPixels.GetPixel(ix, iy).IsSimilarTo(tPixelSource, bToleranceRed, bToleranceGreen, bToleranceBlue))
                        {
                            tPixels.SetPixel(ix, iy, tPixelTarget);
                        }
                    }
                }
                tPixels.FinishImageProcessing();
                m_tImage = tPixels.GetBitmap();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        //====================================================================
        // Bildwerte anpassen
        //	PARAMETER:	tColorMatrix    (Farbmatrix)
        //  RETURN:     true/false      (erfolgreich?)
        public bool ApplyColorMatrix(ColorMatrix tColorMatrix)
        {
            try
            {
                // Parametrierung prüfen
                if (!ImageIsValid())
                {
                    return false;
                }

                Bitmap tNewBitmap = new Bitmap(m_tImage.Width, m_tImage.Height, PixelFormat.Format32bppArgb);
                using (Graphics tGraphics = Graphics.FromImage(tNewBitmap))
                {
                    using (ImageAttributes tImageAttributes = new ImageAttributes())
                    {
                        tImageAttributes.SetColorMatrix(tColorMatrix);
                        tGraphics.DrawImage(m_tImage, new Rectangle(0, 0, m_tImage.Width, m_tImage.Height),
                            0, 0, m_tImage.Width, m_tImage.Height, GraphicsUnit.Pixel, tImageAttributes);
                        tGraphics.Dispose();
                        CollectGarbage();
                    }
                }

                m_tImage = tNewBitmap;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        //====================================================================
        // Medianfilter anwenden
        //	PARAMETER:	iSize           (Filtergröße)
        //  RETURN:     true/false      (erfolgreich?)
        public bool ApplyMedian(int iSize)
        {
            try
            {
                // Parametrierung prüfen
                if (!ImageIsValid())
                {
                    return false;
                }

                Bitmap tBitmap = new Bitmap(m_tImage);
                BitmapData tBmBitmapDataSrc = tBitmap.LockBits(new Rectangle(0, 0, tBitmap.Width, tBitmap.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                List<int> temp = new List<int>();
                byte[] btNew, btSrc = new byte[tBmBitmapDataSrc.Stride * tBmBitmapDataSrc.Height], btDes = new byte[tBmBitmapDataSrc.Stride * tBmBitmapDataSrc.Height];
                int startPt = (iSize - 1) / 2;
                int currOffSet = 0, offSet = 0;
                System.Runtime.InteropServices.Marshal.Copy(tBmBitmapDataSrc.Scan0, btSrc, 0, btSrc.Length);
                tBitmap.UnlockBits(tBmBitmapDataSrc);
                for (int j = startPt; j < tBitmap.Height - startPt; j++)
                {
                    for (int i = startPt; i < tBitmap.Width - startPt; i++)
                    {
                        offSet = (j * tBmBitmapDataSrc.Stride) + (i * 4);
                        temp.Clear();
                        //middle
                        for (int k = -1 * startPt; k <= startPt; k++)
                        {
                            //left to right in a row
                            for (int m = -1 * startPt; m <= startPt; m++)
                            {
                                currOffSet = offSet + (m * 4) + (k * tBmBitmapDataSrc.Stride);
                                temp.Add(BitConverter.ToInt32(btSrc, currOffSet));
                            }
                        }
                        temp.Sort();
                        btNew = BitConverter.GetBytes(temp[temp.Count / 2]);
                        btDes[offSet] = btNew[0];
                        btDes[offSet + 1] = btNew[1];
                        btDes[offSet + 2] = btNew[2];
                        btDes[offSet + 3] = btNew[3];
                    }
                }

                Bitmap newBitmap = new Bitmap(tBitmap.Width, tBitmap.Height);
                BitmapData newBmBitmapData = newBitmap.LockBits(new Rectangle(0, 0, newBitmap.Width, newBitmap.Height),
                        ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
                System.Runtime.InteropServices.Marshal.Copy(btDes, 0, newBmBitmapData.Scan0, btDes.Length);
                newBitmap.UnlockBits(newBmBitmapData);
                m_tImage = newBitmap;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        //====================================================================
        // Monochrom
        //	PARAMETER:	tDarkColor      (dunkle Seite)
        //             tLightColor      (helle Seite)
        //             iThreshold       (Farbmischwert zur Unterscheidung)
        //  RETURN:     true/false      (erfolgreich?)
        public bool ApplyBitonal(Color tDarkColor, Color tLightColor, int iThreshold)
        {
            ClassPicturePixels tPixels = new ClassPicturePixels(m_tImage);
            BitmapPixel tPixelDark = new BitmapPixel(tDarkColor);
            BitmapPixel tPixelLight = new BitmapPixel(tLightColor);
            try
            {
                tPixels.StartImageProcessing();
                for (int iy = 0; iy < m_tImage.Height; iy++)
                {
                    for (int ix = 0; ix < m_tImage.Width; ix++)
                    {
                        if (tPixels.GetPixel(ix, iy).Red + tPixels.GetPixel(ix, iy).Green + tPixels.GetPixel(ix, iy).Blue <= iThreshold)
                        {
                            tPixels.SetPixel(ix, iy, tPixelDark);
                        }
                        else
                        {
                            tPixels.SetPixel(ix, iy, tPixelLight);
                        }
                    }
                }
                tPixels.FinishImageProcessing();
                m_tImage = tPixels.GetBitmap();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        //===================================================================
        // Ölgemälde-Effekt
        //	PARAMETER:	iLevels         (Ebenen)
        //              iSize           (Filtergröße)
        //  RETURN:     true/false      (erfolgreich?)
        // http://www.codeproject.com/Articles/194469/Image-Filters-in-C
        public bool ApplyOilpainting(int iLevels, int iSize)
        {
            try
            {
                // Parametrierung prüfen
                if (!ImageIsValid())
                {
                    return false;
                }

                Bitmap tBitmap = new Bitmap(m_tImage);
                BitmapData tBitmapDataSrc = tBitmap.LockBits(new Rectangle(0, 0, tBitmap.Width, tBitmap.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                BitmapData tBitmapDataDest;

                byte[] btSrc = new byte[tBitmapDataSrc.Stride * tBitmapDataSrc.Height];
                byte[] btDes = new byte[tBitmapDataSrc.Stride * tBitmapDataSrc.Height];

                int[] iCountIntensity = new int[iLevels];
                int[] iSumRed = new int[iLevels];
                int[] iSumGreen = new int[iLevels];
                int[] iSumBlue = new int[iLevels];

                int iOffset = (iSize - 1) / 2;

                // interne Hilfsvariablen
                int iCurOffset = 0;
                int iIndexIntensity;
                int iScanOffset;
                int iMaxIntensity;
                int iCurMaxIntensity;
                double iAvgRed = 0;
                double iAvgGreen = 0;
                double iAvgBlue = 0;

                System.Runtime.InteropServices.Marshal.Copy(tBitmapDataSrc.Scan0, btSrc, 0, btSrc.Length);
                tBitmap.UnlockBits(tBitmapDataSrc);

                iLevels--;

                for (int iy = iOffset; iy < tBitmap.Height - iOffset; iy++)
                {
                    for (int ix = iOffset; ix < tBitmap.Width - iOffset; ix++)
                    {
                        iAvgRed = iAvgGreen = iAvgBlue = 0;
                        iCurMaxIntensity = iMaxIntensity = 0;
                        iCountIntensity = new int[iLevels + 1];
                        iSumRed = new int[iLevels + 1];
                        iSumGreen = new int[iLevels + 1];
                        iSumBlue = new int[iLevels + 1];
                        iScanOffset = (iy * tBitmapDataSrc.Stride) + (ix * 4);

                        // vert. Richtung
                        for (int iv = -iOffset; iv <= iOffset; iv++)
                        {
                            // hor. Richtung
                            for (int ih = -iOffset; ih <= iOffset; ih++)
                            {
                                iCurOffset = iScanOffset + (ih * 4) + (iv * tBitmapDataSrc.Stride);
                                iIndexIntensity = (int)Math.Round(((btSrc[iCurOffset] + btSrc[iCurOffset + 1] + btSrc[iCurOffset + 2]) / 3.0) * iLevels / 255);
                                iCountIntensity[iIndexIntensity]++;
                                iSumRed[iIndexIntensity] += btSrc[iCurOffset];
                                iSumGreen[iIndexIntensity] += btSrc[iCurOffset + 1];
                                iSumBlue[iIndexIntensity] += btSrc[iCurOffset + 2];
                                if (iCountIntensity[iIndexIntensity] > iCurMaxIntensity)
                                {
                                    iCurMaxIntensity = iCountIntensity[iIndexIntensity];
                                    iMaxIntensity = iIndexIntensity;
                                }
                            }
                        }
                        // Mittelwerte
                        iAvgRed = iSumRed[iMaxIntensity] / iCurMaxIntensity;
                        iAvgGreen = iSumGreen[iMaxIntensity] / iCurMaxIntensity;
                        iAvgBlue = iSumBlue[iMaxIntensity] / iCurMaxIntensity;

                        btDes[iScanOffset] = (byte)iAvgRed;
                        btDes[iScanOffset + 1] = (byte)iAvgGreen;
                        btDes[iScanOffset + 2] = (byte)iAvgBlue;
                        btDes[iScanOffset + 3] = 255;
                    }
                }

                Bitmap tNewBitmap = new Bitmap(tBitmap.Width, tBitmap.Height);
                tBitmapDataDest = tNewBitmap.LockBits(new Rectangle(0, 0, tNewBitmap.Width, tNewBitmap.Height),
                        ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
                System.Runtime.InteropServices.Marshal.Copy(btDes, 0, tBitmapDataDest.Scan0, btDes.Length);
                tNewBitmap.UnlockBits(tBitmapDataDest);
                m_tImage = tNewBitmap;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        //===================================================================
        // zwei Bilder vergleichen
        //	PARAMETER:	tBitmap1        (Bild 1)
        //              tBitmap2        (Bild 2)
        //  RETURN:     true/false      (gleich?)
        // Quelle: http://social.msdn.microsoft.com/Forums/vstudio/en-US/2d8be64e-87de-41c5-90e5-caab9c97812a/compare-two-images-with-pixel-matching-wpf
        public bool Compare(Bitmap tBitmap1, Bitmap tBitmap2)
        {
            ClassPicturePixels tPicResult;
            ClassPicturePixels tPicComp1;
            ClassPicturePixels tPicComp2;
            BitmapPixel tPixelResult = new BitmapPixel(ForegroundColor);
            BitmapPixel tPixelComp1;
            BitmapPixel tPixelComp2;
            int iMaximumHeight;
            int iMaximumWidth;
            bool bResult = true;

            try
            {
                // Parametrierung prüfen, maximale Abmessungen
                if (tBitmap1 == null || tBitmap2 == null)
                {
                    return false;
                }
                iMaximumHeight = tBitmap1.Height;
                iMaximumWidth = tBitmap1.Width;
                if (iMaximumHeight < tBitmap2.Height)
                {
                    iMaximumHeight = tBitmap2.Height;
                }
                if (iMaximumWidth < tBitmap2.Width)
                {
                    iMaximumWidth = tBitmap2.Width;
                }

                // neue Zielbild generieren und abfragen
                CreatePicture(iMaximumWidth, iMaximumHeight, BackgroundColor);
                tPicResult = new ClassPicturePixels(m_tImage);
                tPicComp1 = new ClassPicturePixels(tBitmap1);
                tPicComp2 = new ClassPicturePixels(tBitmap2);
                tPicResult.StartImageProcessing();
                tPicComp1.StartImageProcessing();
                tPicComp2.StartImageProcessing();

                // verarbeiten
                for (int iy = 0; iy < m_tImage.Height; iy++)
                {
                    for (int ix = 0; ix < m_tImage.Width; ix++)
                    {
                        tPixelComp1 = tPicComp1.GetPixel(ix, iy);
                        tPixelComp2 = tPicComp2.GetPixel(ix, iy);

                        if (tPixelComp1 != null && tPixelComp2 != null)
                        {
                            if (tPixelComp1.IsEqualTo(tPixelComp2))
                            {
                                tPicResult.SetPixel(ix, iy, tPixelComp1);
                            }
                            else
                            {
                                tPicResult.SetPixel(ix, iy, tPixelResult);
                                bResult = false;
                            }
                        }
                        else
                        {
                            tPicResult.SetPixel(ix, iy, tPixelResult);
                            bResult = false;
                        }
                    }
                }

                // alles beenden
                tPicResult.FinishImageProcessing();
                tPicComp1.FinishImageProcessing();
                tPicComp2.FinishImageProcessing();
                m_tImage = tPicResult.GetBitmap();
                return bResult;
            }
            catch (Exception)
            {
                return false;
            }
        }

        //***************************************************************************
        // Pixelmanipulationen vordefiniert
        //***************************************************************************

        //====================================================================
        // Matrix Grauwerte
        //	PARAMETER:	-
        //  RETURN:     Colormatrix     (Rückgabewert)
        public ColorMatrix GetColorMatrixGrayscale()
        {
            return new ColorMatrix(new float[][]
                    {
                        new float[] {0.3f, 0.3f, 0.3f, 0, 0},
                        new float[] {0.59f, 0.59f, 0.59f, 0, 0},
                        new float[] {0.11f, 0.11f, 0.11f, 0, 0},
                        new float[] {0, 0, 0, 1, 0},
                        new float[] {0, 0, 0, 0, 1}
                    });
        }

        //====================================================================
        // Matrix Sepia
        //	PARAMETER:	-
        //  RETURN:     Colormatrix     (Rückgabewert)
        // http://www.techrepublic.com/blog/programming-and-development/-stand-in-line-with-the-masses-create-a-sepia-tone-photo-in-c/735
        public ColorMatrix GetColorMatrixSepia()
        {
            return new ColorMatrix(new float[][]
                    {
                        new float[] { 0.393f, 0.349f, 0.272f, 0.0f, 0.0f },
                        new float[] { 0.769f, 0.686f, 0.534f, 0.0f, 0.0f },
                        new float[] { 0.189f, 0.168f, 0.131f, 0.0f, 0.0f },
                        new float[] { 0.0f,   0.0f,   0.0f,   1.0f, 0.0f },
                        new float[] { 0.0f,   0.0f,   0.0f,   0.0f, 1.0f }
                    });
                }

        //====================================================================
        // Matrix Sepia eingefärbt
        //	PARAMETER:	bRed            (Rot betonen)
        //              bGreen          (Grün betonen)
        //              bBlue           (Blau betonen)
        //  RETURN:     Colormatrix     (Rückgabewert)
        public ColorMatrix GetColorMatrixSepiaColored(bool bRed, bool bGreen, bool bBlue)
        {
            List<float> taRed = new List<float>() { 0.349f, 0.349f, 0.349f };
            List<float> taGreen = new List<float>() { 0.686f, 0.686f, 0.686f };
            List<float> taBlue = new List<float>() { 0.168f, 0.168f, 0.168f };
            if (bRed)
            {
                taRed[0] = 0.972f;
            }
            if (bGreen)
            {
                taGreen[1] = 0.934f;
            }
            if (bBlue)
            {
                taBlue[2] = 0.925f;
            }

            return new ColorMatrix(new float[][]
                    {
                        new float[] { taRed[0], taRed[1], taRed[2], 0.0f, 0.0f },
                        new float[] { taGreen[0], taGreen[1], taGreen[2], 0.0f, 0.0f },
                        new float[] { taBlue[0], taBlue[1], taBlue[2], 0.0f, 0.0f },
                        new float[] { 0.0f,   0.0f,   0.0f,   1.0f, 0.0f },
                        new float[] { 0.0f,   0.0f,   0.0f,   0.0f, 1.0f }
                    });
        }

        //====================================================================
        // Matrix Invertieren
        //	PARAMETER:	-
        //  RETURN:     Colormatrix     (Rückgabewert)
        public ColorMatrix GetColorMatrixInvert()
        {
            return new ColorMatrix(new float[][]
                    {
                        new float[] {-1, 0, 0, 0, 0},
                        new float[] {0, -1, 0, 0, 0},
                        new float[] {0, 0, -1, 0, 0},
                        new float[] {0, 0, 0,  1, 0},
                        new float[] {1, 1, 1,  0, 1}
                    });
        }

        //====================================================================
        // Matrix Helligkeit
        //	PARAMETER:	fBrightness     (aktuellste Helligkeit)
        //  RETURN:     Colormatrix     (Rückgabewert)
        public ColorMatrix GetColorMatrixBrightness(float fBrightness)
        {
            return new ColorMatrix(new float[][]
                    {
                        new float[] {1, 0, 0, 0, 0},
                        new float[] {0, 1, 0, 0, 0},
                        new float[] {0, 0, 1, 0, 0},
                        new float[] {0, 0, 0,  1, 0},
                        new float[] {fBrightness, fBrightness, fBrightness,  0, 1}
                    });
        }

        //====================================================================
        // Matrix Farbanteile
        //	PARAMETER:	fRed            (aktueller Rotanteil)
        //              fGreen          (aktueller Grünanteil)
        //              fBlue           (aktueller Blauanteil)
        //  RETURN:     Colormatrix     (Rückgabewert)
        public ColorMatrix GetColorsMatrixScale(float fRed, float fGreen, float fBlue)
        {
            return new ColorMatrix(new float[][]
                    {
                        new float[] {1, 0, 0, 0, 0},
                        new float[] {0, 1, 0, 0, 0},
                        new float[] {0, 0, 1, 0, 0},
                        new float[] {0, 0, 0,  1, 0},
                        new float[] {fRed, fGreen, fBlue,  0, 1}
                    });
        }

        //====================================================================
        // 70er
        //	PARAMETER:	-
        //  RETURN:     Colormatrix     (Rückgabewert)
        // http://www.codeproject.com/Articles/1969/Introductions-to-point-processing
        public ColorMatrix GetColorMatrixThe70s()
        {
            return new ColorMatrix(new float[][]
                    {
                        new float[] {1.1f, 0, 0, 0, 0},
                        new float[] {1, 1, 0, 0, 0},
                        new float[] {0, 0, 1, 0, 0},
                        new float[] {0, 0, 0, 1, 0},
                        new float[] {0, 0, 0, 0, 1}
                    });
        }

        //====================================================================
        // Polaroid
        //	PARAMETER:	-
        //  RETURN:     Colormatrix     (Rückgabewert)
        // http://www.techrepublic.com/blog/programming-and-development/pretend-youre-a-polaroid-creating-a-polaroid-filter-in-c/703
        public ColorMatrix GetColorMatrixPolaroid()
        {
            return new ColorMatrix(new float[][]
                    {
                        new float[] {1.438f, -0.062f, -0.062f, 0, 0},
                        new float[] {-0.122f, 1.378f, -0.122f, 0, 0},
                        new float[] {-0.016f, -0.016f, 1.483f, 0, 0},
                        new float[] {0, 0, 0, 1, 0},
                        new float[] {0.03f, 0.05f, -0.02f, 0, 1}
                    });
        }

        //====================================================================
        // BlackAndWhite
        //	PARAMETER:	-
        //  RETURN:     Colormatrix     (Rückgabewert)
        // http://www.techrepublic.com/blog/programming-and-development/-pretend-youre-a-3-strip-camera-creating-a-black-and-white-negative-filter-in-c/701
        public ColorMatrix GetColorMatrixBlackAndWhite()
        {
            return new ColorMatrix(new float[][]
                    {
                        new float[] {1.5f, 1.5f, 1.5f, 0, 0},
                        new float[] {1.5f, 1.5f, 1.5f, 0, 0},
                        new float[] {1.5f, 1.5f, 1.5f, 0, 0},
                        new float[] {0, 0, 0, 1, 0},
                        new float[] {-1, -1, -1, 0, 1}
                    });
        }

        //***************************************************************************
        // Bilder speichern
        //***************************************************************************

        //====================================================================
        // Bild kompiliert als ASCII speichern?
        //	PARAMETER:	sFileName       (Dateiname)
        //  RETURN:     true/false      (ASCII-Endung?)
        public bool IsASCIIExtension(string sFileName)
        {
            string sExtension = System.IO.Path.GetExtension(sFileName).ToLower();
            if (sExtension != "" && sExtension == CPCE_EXTENSION_ASCII)
            {
                return true;
            }
            return false;
        }

        //====================================================================
        // Bild als ASCII speichern
        //	PARAMETER:	sFileName       (Dateiname)
        //  RETURN:     true/false      (erfolgreich?)
        public unsafe bool SaveAsASCII(string sFileName)
        {
            try
            {
                Bitmap tBitmap;
                BitmapData tBitmapData;
                StringBuilder tStringBuilder = new StringBuilder("");
                int iOffset = 4; // 32BppArgb = 4
                int iTmpLevel;
                int iLevel = 255 / (EffectASCIICharacters.Length-1);

                // Parametrierung prüfen
                if (!ImageIsValid())
                {
                    return false;
                }

                tBitmap = new Bitmap(m_tImage);
                tBitmapData = tBitmap.LockBits(new Rectangle(0, 0, tBitmap.Width, tBitmap.Height),
                                ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);

                # region Bitmap komprimieren bzw. Charakter zuordnen
                for (int iy = 0; iy < tBitmapData.Height - 1; ++iy)
                {
                    byte* pByte1 = (byte*)tBitmapData.Scan0 + (iy * tBitmapData.Stride);

                    for (int ix = 0; ix < tBitmapData.Width - 1; ++ix)
                    {
                        iTmpLevel = (pByte1[ix * iOffset] + pByte1[ix * iOffset + 1] + pByte1[ix * iOffset + 2]) / 3;
                        iTmpLevel /= iLevel;
                        tStringBuilder.Append(EffectASCIICharacters[iTmpLevel]);
                    }
                    tStringBuilder.Append(CPCE_ASCII_LINEFEED);
                }
                # endregion

                // schließen
                tBitmap.UnlockBits(tBitmapData);
                tBitmap.Dispose();
                CollectGarbage();

                // Inhalt in Datei speichern
                File.WriteAllText(sFileName, tStringBuilder.ToString());
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

    }
}
