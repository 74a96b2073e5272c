/*
 * Stand-in for the TWAIN driver and scanner (the TwainLib wrapper the Scanner calls) on machines
 * without one. The "scanner" delivers the image files (png, jpg, bmp, gif, tif) of the folder named
 * by the environment variable TWAIN_STUB_FOLDER, one page per file in name order. No folder or no
 * pages: Select answers Failure and Acquire false. After a successful Acquire the next message passed
 * answers TransferReady, every other one Not; TransferPictures returns each page as a packed
 * bottom-up DIB (BITMAPINFOHEADER, palette, rows: 8 bits with palette for 8-bit indexed pages,
 * else 24 bits) in memory from kernel32 GlobalAlloc, which the caller releases with GlobalFree.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TwainLib
{
    public enum TwRC { Success, Failure, CheckStatus, Cancel, DSEvent, NotDSEvent, XferDone, EndOfList, InfoNotSupported, DataNotAvailable }

    public enum TwainCommand { Not = -1, Null = 0, TransferReady = 1, CloseRequest = 2, CloseOk = 3, DeviceEvent = 4 }

    public class Twain
    {
        public static string TWAIN_STUB_FOLDER = "TWAIN_STUB_FOLDER";
        private static string[] TWAIN_STUB_EXTENSIONS = { ".png", ".jpg", ".jpeg", ".bmp", ".gif", ".tif", ".tiff" };

        [DllImport("kernel32.dll", ExactSpelling = true)]
        private static extern IntPtr GlobalAlloc(int iFlags, IntPtr iBytes);

        private IntPtr m_tHwnd;
        private bool m_bTransferReady;

        public void Init(IntPtr tHwndParent)
        {
            m_tHwnd = tHwndParent;
            m_bTransferReady = false;
        }

        // the page files of the folder, sorted by name
        private List<string> GetPages()
        {
            List<string> slPages = new List<string>();
            string sFolder = Environment.GetEnvironmentVariable(TWAIN_STUB_FOLDER);
            if (string.IsNullOrEmpty(sFolder) || !Directory.Exists(sFolder))
                return slPages;
            foreach (string sFile in Directory.GetFiles(sFolder))
                if (Array.IndexOf(TWAIN_STUB_EXTENSIONS, Path.GetExtension(sFile).ToLower()) >= 0)
                    slPages.Add(sFile);
            slPages.Sort(StringComparer.Ordinal);
            return slPages;
        }

        public TwRC Select()
        {
            return GetPages().Count > 0 ? TwRC.Success : TwRC.Failure;
        }

        public bool Acquire()
        {
            m_bTransferReady = GetPages().Count > 0;
            return m_bTransferReady;
        }

        public TwainCommand PassMessage(ref Message tMsg)
        {
            if (!m_bTransferReady)
                return TwainCommand.Not;
            m_bTransferReady = false;
            return TwainCommand.TransferReady;
        }

        public ArrayList TransferPictures()
        {
            ArrayList tlPictures = new ArrayList();
            foreach (string sFile in GetPages())
            {
                try
                {
                    using (Bitmap tPage = new Bitmap(sFile))
                        tlPictures.Add(CreateDIB(tPage));
                }
                catch (Exception)
                {
                }
            }
            return tlPictures;
        }

        // packed bottom-up DIB: header, palette, rows padded to 4 bytes
        public static IntPtr CreateDIB(Bitmap tPage)
        {
            bool bIndexed = tPage.PixelFormat == PixelFormat.Format8bppIndexed;
            PixelFormat tFormat = bIndexed ? PixelFormat.Format8bppIndexed : PixelFormat.Format24bppRgb;
            int iColors = bIndexed ? tPage.Palette.Entries.Length : 0;
            int iStride = ((tPage.Width * (bIndexed ? 8 : 24) + 31) & ~31) >> 3;
            int iOffset = 40 + iColors * 4;
            IntPtr tDIB = GlobalAlloc(0x0040, (IntPtr)(iOffset + iStride * tPage.Height));
            int[] iaHeader = { 40, tPage.Width, tPage.Height, (bIndexed ? 8 : 24) << 16 | 1, 0, iStride * tPage.Height,
                (int)(tPage.HorizontalResolution / 0.0254), (int)(tPage.VerticalResolution / 0.0254), iColors, 0 };
            Marshal.Copy(iaHeader, 0, tDIB, iaHeader.Length);
            for (int i = 0; i < iColors; i++)
                Marshal.WriteInt32(tDIB, 40 + i * 4, tPage.Palette.Entries[i].ToArgb() & 0xFFFFFF);
            BitmapData tData = tPage.LockBits(new Rectangle(0, 0, tPage.Width, tPage.Height), ImageLockMode.ReadOnly, tFormat);
            byte[] baRow = new byte[iStride];
            for (int y = 0; y < tPage.Height; y++)
            {
                Marshal.Copy(tData.Scan0 + y * tData.Stride, baRow, 0, Math.Min(iStride, Math.Abs(tData.Stride)));
                Marshal.Copy(baRow, 0, tDIB + iOffset + (tPage.Height - 1 - y) * iStride, iStride);
            }
            tPage.UnlockBits(tData);
            return tDIB;
        }

        public void CloseSrc()
        {
            m_bTransferReady = false;
        }

        public void Finish()
        {
            CloseSrc();
        }
    }
}
