/*
 * Enumerates four capture modes: Normal, ClientArea, NoBorders and Rectangle.
 */
namespace Capturer
{
    public enum CaptureMode { Normal, ClientArea, NoBorders, Rectangle }
}
