using System.Drawing;

namespace PicViewer
{
    /// <summary>
    /// Diese Klasse stellt einen Pixel von einem Bild dar.
    /// </summary>
    public class BitmapPixel
    {
        /// <summary>
        /// Gibt die voreingestellte Toleranz bei Farbvergleichen vor.
        /// </summary>
        public const byte CPCP_TOLERANCE = 10;

        /// <summary>
        /// Gibt die Opazität des Pixels an. 
        /// Wird bei Vergleichen und Konvertierungen nicht ausgewertet.
        /// </summary>
        public byte Alpha { get; set; }
        
        /// <summary>
        /// Gibt den roten Farbsanteil des Pixels.
        /// </summary>
        public byte Red { get; set; }

        /// <summary>
        /// Gibt den grünen Farbsanteil des Pixels.
        /// </summary>
        public byte Green { get; set; }

        /// <summary>
        /// Gibt den blauen Farbsanteil des Pixels.
        /// </summary>
        public byte Blue { get; set; }

        /// <summary>
        /// Der Default-Konstruktor einer leeren Pixelklasse.
        /// </summary>
        public BitmapPixel()
        {
            Alpha = 0;
            Red = 0;
            Green = 0;
            Blue = 0;
        }

        /// <summary>
        /// Konstruktor zum Erstellen eines Pixels aus einer Farbe.
        /// </summary>
        /// <param name="tColor">Farbe aus der ein Pixel erstellt werden soll</param>
        public BitmapPixel(Color tColor)
        {
            Alpha = 0;
            Red = tColor.R;
            Green = tColor.G;
            Blue = tColor.B;
        }

        /// <summary>
        /// Konvertiert einen BitmapPixel in eine Farbe.
        /// </summary>
        /// <returns>Farbe die der Pixel repräsentiert</returns>
        public Color ToColor()
        {
            return Color.FromArgb(Red, Green, Blue);
        }

        /// <summary>
        /// Vergleich einen BitmapPixel mit einem anderen auf gleiche Farbe.
        /// </summary>
        /// <param name="tDest">Pixel der verglichen werden soll</param>
        /// <returns>Gibt einen bool-Wert zurück ob die Pixel gleich sind.</returns>
        public bool IsEqualTo(BitmapPixel tDest)
        {
            //Erst schauen ob tDest überhaupt ein Pixel ist.
            if (tDest == null)
            {
                return false;
            }

            return (tDest.Red == Red) && (tDest.Green == Green) && (tDest.Blue == Blue);
        }

        /// <summary>
        /// Funktion zum Vergleich auf Farbähnlichkeit mit einem Farbpixel.
        /// </summary>
        /// <param name="tDest">Ziel-Farbpixel für den Vergleich</param>
        /// <param name="bTolerance">Abweichung Zielfarbe der als "noch gleich" angesehen werden kann</param>
        /// <returns>Gibt zurück ob die Farben ähnlich sind</returns>
        public bool IsSimilarTo(BitmapPixel tDest, byte bTolerance = CPCP_TOLERANCE)
        {
            return this.IsSimilarTo(tDest, bTolerance, bTolerance, bTolerance);
        }

        /// <summary>
        /// Funktion zum Vergleich auf Farbähnlichkeit mit einem Farbpixel.
        /// </summary>
        /// <param name="tDest">Ziel-Farbpixel für den Vergleich</param>
        /// <param name="bToleranceRed">Abweichung Zielwert des roten Farbanteils der als "noch gleich" angesehen werden kann</param>
        /// <param name="bToleranceGreen">Abweichung Zielwert des grünen Farbanteils der als "noch gleich" angesehen werden kann</param>
        /// <param name="bToleranceBlue">Abweichung Zielwert des blauen Farbanteils der als "noch gleich" angesehen werden kann</param>
        /// <returns>Gibt zurück ob die Farben ähnlich sind</returns>
        public bool IsSimilarTo(BitmapPixel tDest, byte bToleranceRed = CPCP_TOLERANCE, byte bToleranceGreen = CPCP_TOLERANCE, byte bToleranceBlue = CPCP_TOLERANCE)
        {
            if (tDest == null)
            {
                return false;
            }

            //Erst schauen ob das Pixel auch einfach gleich ist.
            if (this.IsEqualTo(tDest))
            {
                return true;
            }

            //Wenn der Rotanteil nicht ähnlich ist, dann schon einmal ungültig.
            if (!this.IsSimilar(this.Red, tDest.Red, bToleranceRed))
            {
                return false;
            }

            //Falls der Grünanteil nicht ähnlich ist, dann schon einmal ungültig.
            if (!this.IsSimilar(this.Green, tDest.Green, bToleranceGreen))
            {
                return false;
            }

            //Falls der Blauanteil nicht ähnlich ist, dann ebenfalls ungültig.
            if (!this.IsSimilar(this.Blue, tDest.Blue, bToleranceBlue))
            {
                return false;
            }

            //Falls alle Farbanteile ähnlich sind, dann sind die Pixel ähnlich.
            return true;
        }

        /// <summary>
        /// Vergleich der Ähnlichkeit einer Farbe mit einer Zielfarbe.
        /// </summary>
        /// <param name="bSource">Source-Wert des Farbanteils</param>
        /// <param name="bDest">Dest-Wert des Farbanteils</param>
        /// <param name="iTolerance">Toleranz im Bereich 0-255</param>
        /// <returns>Gibt zurück ob die Abweichung kleiner als die Toleranz ist</returns>
        private bool IsSimilar(byte bSource, byte bDest, int iTolerance)
        {
            int iDiff = bSource - bDest;

            if (iDiff < 0)
            {
                iDiff *= -1;
            }

            return iDiff < iTolerance;
        }
    }
}
