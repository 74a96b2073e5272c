/*
 * Captures images of the open top-level windows and of screen rectangles. The window list, names,
 * geometry, placement and raising come from user32 calls with the structs of Structs.cs; the
 * pixels come from Graphics.CopyFromScreen. Further helpers cut a rectangle out of an image, save
 * an image in the format its file extension names and build the file names of capture to file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace Capturer
{
/// <summary>
/// Class of capture functions
/// </summary>
public class ClassCapturer
{
    /// <summary>
    /// Default interval (msec) the main window stays hidden before a capture
    /// </summary>
    public static int CAPT_HIDE_INTERVAL_DEF = 500;

    private static int SW_RESTORE = 9;
    private static uint SW_SHOWMINIMIZED = 2;
    private static uint SW_SHOWMAXIMIZED = 3;

    private delegate bool EnumWindowsProc(IntPtr hWnd, IntPtr lParam);

    [DllImport("user32.dll")]
    private static extern bool EnumWindows(EnumWindowsProc lpEnumFunc, IntPtr lParam);
    [DllImport("user32.dll", CharSet = CharSet.Unicode, EntryPoint = "GetWindowTextW")]
    private static extern int GetWindowText(IntPtr hWnd, StringBuilder sText, int iMaxCount);
    [DllImport("user32.dll", EntryPoint = "GetWindowTextLengthW")]
    private static extern int GetWindowTextLength(IntPtr hWnd);
    [DllImport("user32.dll")]
    private static extern bool IsWindowVisible(IntPtr hWnd);
    [DllImport("user32.dll")]
    private static extern bool GetWindowRect(IntPtr hWnd, out Rect tRect);
    [DllImport("user32.dll")]
    private static extern bool GetClientRect(IntPtr hWnd, out Rect tRect);
    [DllImport("user32.dll")]
    private static extern bool ClientToScreen(IntPtr hWnd, ref Pnt tPoint);
    [DllImport("user32.dll")]
    private static extern bool GetWindowPlacement(IntPtr hWnd, ref WindowPlacement tPlacement);
    [DllImport("user32.dll")]
    private static extern bool ShowWindow(IntPtr hWnd, int iCmdShow);
    [DllImport("user32.dll")]
    private static extern bool SetForegroundWindow(IntPtr hWnd);

    /// <summary>
    /// Visible top-level windows with a name, in the order the system lists them
    /// </summary>
    /// <returns>Window handles</returns>
    public List<IntPtr> GetWindowList()
    {
        List<IntPtr> tlWindows = new List<IntPtr>();

        EnumWindows(delegate (IntPtr hWnd, IntPtr lParam)
        {
            if (IsWindowVisible(hWnd) && GetWindowName(hWnd) != "")
            {
                tlWindows.Add(hWnd);
            } //if
            return true;
        }, IntPtr.Zero);

        return tlWindows;
    } //GetWindowList

    /// <summary>
    /// Name (title) of a window
    /// </summary>
    public string GetWindowName(IntPtr hWnd)
    {
        StringBuilder sText = new StringBuilder(GetWindowTextLength(hWnd) + 1);
        GetWindowText(hWnd, sText, sText.Capacity);
        return sText.ToString();
    } //GetWindowName

    /// <summary>
    /// Shown state of a window
    /// </summary>
    public WindowShownState GetWindowShownState(IntPtr hWnd)
    {
        WindowPlacement tPlacement = new WindowPlacement();
        tPlacement.length = (uint)Marshal.SizeOf(tPlacement);

        if (!GetWindowPlacement(hWnd, ref tPlacement))
        {
            return WindowShownState.None;
        } //if
        if (tPlacement.showCmd == SW_SHOWMINIMIZED)
        {
            return WindowShownState.Minimized;
        } //if
        if (tPlacement.showCmd == SW_SHOWMAXIMIZED)
        {
            return WindowShownState.Maximized;
        } //if
        return WindowShownState.Normal;
    } //GetWindowShownState

    /// <summary>
    /// Restore a minimized window
    /// </summary>
    public void RestoreWindow(IntPtr hWnd)
    {
        if (GetWindowShownState(hWnd) == WindowShownState.Minimized)
        {
            ShowWindow(hWnd, SW_RESTORE);
        } //if
    } //RestoreWindow

    /// <summary>
    /// Bring a window to the front
    /// </summary>
    public void BringToFront(IntPtr hWnd)
    {
        RestoreWindow(hWnd);
        SetForegroundWindow(hWnd);
    } //BringToFront

    /// <summary>
    /// Screen rectangle of a window for a capture mode
    /// </summary>
    /// <param name="hWnd">Window</param>
    /// <param name="tMode">Capture mode</param>
    /// <param name="tDefinedRectangle">Screen rectangle used by CaptureMode.Rectangle</param>
    /// <returns>Rectangle in screen coordinates, empty if the window is unknown</returns>
    public Rectangle GetWindowRectangle(IntPtr hWnd, CaptureMode tMode, Rectangle tDefinedRectangle)
    {
        Rect tWindow;
        Rect tClient;
        Pnt tOrigin = new Pnt();
        int iBorder;

        if (tMode == CaptureMode.Rectangle)
        {
            return tDefinedRectangle;
        } //if
        if (!GetWindowRect(hWnd, out tWindow))
        {
            return Rectangle.Empty;
        } //if
        if (tMode == CaptureMode.Normal || !GetClientRect(hWnd, out tClient) || !ClientToScreen(hWnd, ref tOrigin))
        {
            return Rectangle.FromLTRB(tWindow.Left, tWindow.Top, tWindow.Right, tWindow.Bottom);
        } //if
        if (tMode == CaptureMode.ClientArea)
        {
            return new Rectangle(tOrigin.x, tOrigin.y, tClient.Right - tClient.Left, tClient.Bottom - tClient.Top);
        } //if

        // No borders: the frame on the left, right and bottom goes, the title bar stays
        iBorder = Math.Max(0, tOrigin.x - tWindow.Left);
        return Rectangle.FromLTRB(tWindow.Left + iBorder, tWindow.Top, tWindow.Right - iBorder, tWindow.Bottom - iBorder);
    } //GetWindowRectangle

    /// <summary>
    /// Capture a window
    /// </summary>
    /// <param name="hWnd">Window, may be zero for CaptureMode.Rectangle</param>
    /// <param name="tMode">Capture mode</param>
    /// <param name="tDefinedRectangle">Screen rectangle used by CaptureMode.Rectangle</param>
    /// <returns>Image or null</returns>
    public Bitmap CaptureWindow(IntPtr hWnd, CaptureMode tMode, Rectangle tDefinedRectangle)
    {
        return CaptureRectangle(GetWindowRectangle(hWnd, tMode, tDefinedRectangle));
    } //CaptureWindow

    /// <summary>
    /// Capture the whole screen
    /// </summary>
    public Bitmap CaptureScreen()
    {
        return CaptureRectangle(System.Windows.Forms.SystemInformation.VirtualScreen);
    } //CaptureScreen

    /// <summary>
    /// Capture a screen rectangle
    /// </summary>
    /// <param name="tRectangle">Rectangle in screen coordinates, clamped to the screen</param>
    /// <returns>Image or null, if nothing of it is on the screen</returns>
    public Bitmap CaptureRectangle(Rectangle tRectangle)
    {
        tRectangle.Intersect(System.Windows.Forms.SystemInformation.VirtualScreen);
        if (tRectangle.Width <= 0 || tRectangle.Height <= 0)
        {
            return null;
        } //if

        try
        {
            Bitmap tBitmap = new Bitmap(tRectangle.Width, tRectangle.Height, PixelFormat.Format32bppArgb);
            using (Graphics tGraphics = Graphics.FromImage(tBitmap))
            {
                tGraphics.CopyFromScreen(tRectangle.Location, Point.Empty, tRectangle.Size);
            } //using
            return tBitmap;
        } //try
        catch (Exception)
        {
            return null;
        } //catch
    } //CaptureRectangle

    /// <summary>
    /// Copy a rectangle out of a bitmap
    /// </summary>
    /// <param name="tBitmap">Source</param>
    /// <param name="tRectangle">Rectangle, clamped to the source</param>
    /// <returns>New bitmap or null, if the rectangle lies outside</returns>
    public Bitmap GetBitmapFromRectangle(Bitmap tBitmap, Rectangle tRectangle)
    {
        if (tBitmap == null)
        {
            return null;
        } //if

        tRectangle.Intersect(new Rectangle(0, 0, tBitmap.Width, tBitmap.Height));
        if (tRectangle.Width <= 0 || tRectangle.Height <= 0)
        {
            return null;
        } //if

        return tBitmap.Clone(tRectangle, tBitmap.PixelFormat);
    } //GetBitmapFromRectangle

    /// <summary>
    /// Save image, format from the file extension (jpg, png, bmp, tif, gif; png otherwise)
    /// </summary>
    /// <returns>true if successful, false if not</returns>
    public bool SaveImage(Bitmap tBitmap, string sFileName)
    {
        if (tBitmap == null)
        {
            return false;
        } //if

        try
        {
            tBitmap.Save(sFileName, PicViewer.ClassPicture.GetImageFormatFromFileName(sFileName));
        } //try
        catch (Exception)
        {
            return false;
        } //catch

        return true;
    } //SaveImage

    /// <summary>
    /// File name for capture to file: the name itself when overwriting, else the name with date
    /// and time (CAPTURER_DATETIME_FILE) and, if that exists already, a counter
    /// </summary>
    public string GetCaptureFileName(string sFileName, bool bOverwrite, DateTime tTime)
    {
        string sBase;
        string sName;
        int iCount = 1;

        if (bOverwrite || sFileName == "")
        {
            return sFileName;
        } //if

        sBase = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(sFileName)), Path.GetFileNameWithoutExtension(sFileName))
            + "_" + tTime.ToString(ClassOptions.CAPTURER_DATETIME_FILE);
        sName = sBase + Path.GetExtension(sFileName);
        while (File.Exists(sName))
        {
            sName = sBase + "_" + iCount.ToString() + Path.GetExtension(sFileName);
            iCount++;
        } //while

        return sName;
    } //GetCaptureFileName
} //ClassCapturer

} //namespace
