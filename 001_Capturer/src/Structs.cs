/*
 * Sequential-layout structs that mirror native rectangle, point and window-placement records field
 * for field. WindowShownState lists the show states None, Normal, Minimized and Maximized.
 */
using System.Runtime.InteropServices;

namespace Capturer
{
    public enum WindowShownState { None, Normal, Minimized, Maximized }

    [StructLayout(LayoutKind.Sequential)]
    public struct Rect
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;
    } ;

    [StructLayout(LayoutKind.Sequential)]
    public struct Pnt
    {
        public int x;
        public int y;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct WindowPlacement
    {
        /// <summary>
        /// The field order and types set the memory layout, so none can be reordered without
        /// breaking the native mapping.
        /// </summary>
        public uint length;
        public uint flags;
        public uint showCmd;
        public Pnt ptMinPosition;
        public Pnt ptMaxPosition;
        public Rect rcNormalPosition;
        public Rect rcDevice;
    }
}
