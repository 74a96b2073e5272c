/*
 * Stand-in for the kernel32.dll global memory calls of the Scanner (FrmScanner.GetBitmapFromDIBPointer)
 * and of the TWAIN stand-in (stubs/TwainLib) on machines without Windows: GlobalAlloc, GlobalLock,
 * GlobalUnlock and GlobalFree on the C heap. A handle is the block's address, so GlobalLock returns
 * it unchanged and GlobalFree releases it.
 */
#include <stdlib.h>
#include <stdint.h>

#define GMEM_ZEROINIT 0x0040

void *GlobalAlloc(unsigned int uFlags, uintptr_t dwBytes)
{
    return (uFlags & GMEM_ZEROINIT) ? calloc(1, dwBytes ? dwBytes : 1) : malloc(dwBytes ? dwBytes : 1);
}

void *GlobalLock(void *hMem) { return hMem; }

int GlobalUnlock(void *hMem) { return 0; }

void *GlobalFree(void *hMem)
{
    free(hMem);
    return NULL;
}
