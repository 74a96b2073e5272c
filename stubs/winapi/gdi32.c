/*
 * Stand-in for the gdi32.dll call SetDIBitsToDevice of the Scanner (FrmScanner.GetBitmapFromDIBPointer)
 * on machines without Windows, written on libgdiplus. Under Mono the HDC that Graphics.GetHdc()
 * returns is libgdiplus's GpGraphics, busy while held: the call turns the packed DIB rows (1, 4, 8
 * bits with palette, 24 or 32 bits, bottom-up or top-down) into a 32-bit ARGB GDI+ bitmap, releases
 * the HDC, draws that bitmap and takes the HDC again, so that Graphics.ReleaseHdc still matches.
 */
#include <stdint.h>
#include <stdlib.h>

typedef struct { uint32_t biSize; int32_t biWidth, biHeight; uint16_t biPlanes, biBitCount;
    uint32_t biCompression, biSizeImage; int32_t biXPelsPerMeter, biYPelsPerMeter;
    uint32_t biClrUsed, biClrImportant; } BITMAPINFOHEADER;

int GdipReleaseDC(void *graphics, void *hdc);
int GdipGetDC(void *graphics, void **hdc);
int GdipCreateBitmapFromScan0(int width, int height, int stride, int format, void *scan0, void **bitmap);
int GdipDrawImageRectRectI(void *graphics, void *image, int dx, int dy, int dw, int dh,
    int sx, int sy, int sw, int sh, int unit, void *attr, void *callback, void *data);
int GdipDisposeImage(void *image);

int SetDIBitsToDevice(void *hdc, int xDest, int yDest, int w, int h, int xSrc, int ySrc,
    unsigned int uStartScan, unsigned int cLines, const void *lpvBits, const BITMAPINFOHEADER *bmi,
    unsigned int fuColorUse)
{
    int iBits = bmi->biBitCount, iWidth = bmi->biWidth, iStride, x, y, iRet = 0;
    const uint8_t *pPal = (const uint8_t *)bmi + bmi->biSize, *pRow, *p;
    uint32_t *pArgb;
    void *tBitmap = NULL, *tHdc = NULL;

    if ((iBits != 1 && iBits != 4 && iBits != 8 && iBits != 24 && iBits != 32) || bmi->biCompression != 0 || cLines == 0)
        return 0;
    iStride = ((iWidth * iBits + 31) & ~31) >> 3;
    /* libgdiplus reads 24-bit scan0 data as 32-bit: the rows become top-down 32-bit ARGB here */
    pArgb = malloc((size_t)iWidth * cLines * 4);
    if (!pArgb) return 0;
    for (y = 0; y < (int)cLines; y++)
    {
        /* bottom-up: the first row handed over is the lowest one */
        pRow = (const uint8_t *)lpvBits + (size_t)(bmi->biHeight < 0 ? y : (int)cLines - 1 - y) * iStride;
        for (x = 0; x < iWidth; x++)
        {
            if (iBits >= 24)
                p = pRow + x * (iBits / 8);
            else if (iBits == 8)
                p = pPal + 4 * pRow[x];
            else if (iBits == 4)
                p = pPal + 4 * ((pRow[x / 2] >> ((x & 1) ? 0 : 4)) & 15);
            else
                p = pPal + 4 * ((pRow[x / 8] >> (7 - (x & 7))) & 1);
            pArgb[(size_t)y * iWidth + x] = 0xFF000000u | (p[2] << 16) | (p[1] << 8) | p[0];
        }
    }
    if (GdipReleaseDC(hdc, hdc) == 0)
    {
        /* 0x0026200A = PixelFormat32bppARGB, 2 = UnitPixel */
        if (GdipCreateBitmapFromScan0(iWidth, cLines, iWidth * 4, 0x0026200A, pArgb, &tBitmap) == 0)
        {
            if (GdipDrawImageRectRectI(hdc, tBitmap, xDest, yDest, w, h, xSrc, ySrc, w, h, 2, NULL, NULL, NULL) == 0)
                iRet = cLines;
            GdipDisposeImage(tBitmap);
        }
        GdipGetDC(hdc, &tHdc);
    }
    free(pArgb);
    return iRet;
}
