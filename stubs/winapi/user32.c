/*
 * Stand-in for the user32.dll window calls of Capturer's ClassCapturer on machines without
 * Windows: EnumWindows, GetWindowTextW, GetWindowTextLengthW, IsWindowVisible, GetWindowRect,
 * GetClientRect, ClientToScreen, GetWindowPlacement, ShowWindow and SetForegroundWindow, written
 * on libX11. A window handle is an X window id. The top-level windows are the window manager's
 * _NET_CLIENT_LIST (in stacking order where it gives one) where there is one, else the children of the root window (IsWindowVisible
 * tells the mapped ones). Window rectangles include the window manager's frame.
 */
#include <X11/Xlib.h>
#include <X11/Xatom.h>
#include <X11/Xutil.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

typedef int (*WNDENUMPROC)(void *hWnd, intptr_t lParam);
typedef struct { int left, top, right, bottom; } RECT;
typedef struct { int x, y; } POINT;
typedef struct { unsigned int length, flags, showCmd; POINT ptMinPosition, ptMaxPosition; RECT rcNormalPosition, rcDevice; } WINDOWPLACEMENT;

static Display *s_tDisplay;
static XErrorHandler s_tOldHandler;

static int IgnoreError(Display *d, XErrorEvent *e) { return 0; }

/* Opens the display once; X errors about vanished windows are ignored until End */
static Display *Begin(void)
{
    if (!s_tDisplay) s_tDisplay = XOpenDisplay(NULL);
    if (s_tDisplay) s_tOldHandler = XSetErrorHandler(IgnoreError);
    return s_tDisplay;
}

static int End(int iRet)
{
    XSync(s_tDisplay, False);
    XSetErrorHandler(s_tOldHandler);
    return iRet;
}

static unsigned char *GetProp(Display *d, Window w, const char *sName, unsigned long *pCount)
{
    Atom tType; int iFormat; unsigned long lAfter; unsigned char *pData = NULL;
    *pCount = 0;
    if (XGetWindowProperty(d, w, XInternAtom(d, sName, False), 0, 65536, False, AnyPropertyType,
                           &tType, &iFormat, pCount, &lAfter, &pData) != Success) return NULL;
    if (pData && !*pCount) { XFree(pData); pData = NULL; }
    return pData;
}

static int IsIconic(Display *d, Window w)
{
    unsigned long n; long *pState = (long *)GetProp(d, w, "WM_STATE", &n);
    int bIconic = pState && pState[0] == IconicState;
    if (pState) XFree(pState);
    return bIconic;
}

/* The ancestor that is a child of the root: the window manager's frame or the window itself */
static Window Frame(Display *d, Window w)
{
    Window tRoot, tParent, *pKids; unsigned int n;
    while (XQueryTree(d, w, &tRoot, &tParent, &pKids, &n)) {
        if (pKids) XFree(pKids);
        if (!tParent || tParent == tRoot) break;
        w = tParent;
    }
    return w;
}

/* UTF-8 to UTF-16; writes at most iMax-1 units plus a zero into pOut (if given), returns the units */
static int ToUtf16(const unsigned char *s, uint16_t *pOut, int iMax)
{
    int n = 0;
    while (s && *s) {
        unsigned int c = *s++, iExtra = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
        c &= iExtra ? (0x3F >> iExtra) : 0x7F;
        while (iExtra-- && (*s & 0xC0) == 0x80) c = (c << 6) | (*s++ & 0x3F);
        int iUnits = c >= 0x10000 ? 2 : 1;
        if (pOut && n + iUnits > iMax - 1) break;
        if (pOut && iUnits == 2) { pOut[n] = 0xD800 | ((c - 0x10000) >> 10); pOut[n + 1] = 0xDC00 | (c & 0x3FF); }
        else if (pOut) pOut[n] = (uint16_t)c;
        n += iUnits;
    }
    if (pOut && iMax > 0) pOut[n] = 0;
    return n;
}

static int WindowText(void *hWnd, uint16_t *pOut, int iMax)
{
    Display *d = Begin(); unsigned long n; char *sName = NULL; int iLen;
    if (!d) return 0;
    unsigned char *pName = GetProp(d, (Window)hWnd, "_NET_WM_NAME", &n);
    if (!pName) XFetchName(d, (Window)hWnd, &sName);
    iLen = ToUtf16(pName ? pName : (unsigned char *)sName, pOut, iMax);
    if (pName) XFree(pName);
    if (sName) XFree(sName);
    return End(iLen);
}

int GetWindowTextW(void *hWnd, uint16_t *sText, int iMaxCount) { return iMaxCount > 0 ? WindowText(hWnd, sText, iMaxCount) : 0; }
int GetWindowTextLengthW(void *hWnd) { return WindowText(hWnd, NULL, 0); }

int EnumWindows(WNDENUMPROC pProc, intptr_t lParam)
{
    Display *d = Begin(); unsigned long n = 0; unsigned int iKids = 0; Window tRoot, tParent, *pKids = NULL;
    if (!d) return 0;
    Window *pList = (Window *)GetProp(d, DefaultRootWindow(d), "_NET_CLIENT_LIST_STACKING", &n);
    if (!pList) pList = (Window *)GetProp(d, DefaultRootWindow(d), "_NET_CLIENT_LIST", &n);
    if (!pList && XQueryTree(d, DefaultRootWindow(d), &tRoot, &tParent, &pKids, &iKids)) n = iKids;
    Window *pCopy = malloc((n + 1) * sizeof(Window));
    memcpy(pCopy, pList ? pList : pKids, n * sizeof(Window));
    if (pList) XFree(pList);
    if (pKids) XFree(pKids);
    End(0);
    /* topmost first, as Windows lists them */
    while (n > 0 && pProc((void *)pCopy[n - 1], lParam)) n--;
    free(pCopy);
    return 1;
}

int IsWindowVisible(void *hWnd)
{
    Display *d = Begin(); XWindowAttributes a;
    if (!d) return 0;
    int bVisible = XGetWindowAttributes(d, (Window)hWnd, &a) && a.class == InputOutput &&
                   (a.map_state == IsViewable || IsIconic(d, (Window)hWnd));
    return End(bVisible);
}

static int GetRect(Display *d, Window w, RECT *pRect)
{
    XWindowAttributes a;
    if (!XGetWindowAttributes(d, Frame(d, w), &a)) return 0;
    pRect->left = a.x; pRect->top = a.y;
    pRect->right = a.x + a.width + 2 * a.border_width; pRect->bottom = a.y + a.height + 2 * a.border_width;
    return 1;
}

int GetWindowRect(void *hWnd, RECT *pRect)
{
    Display *d = Begin();
    return d ? End(GetRect(d, (Window)hWnd, pRect)) : 0;
}

int GetClientRect(void *hWnd, RECT *pRect)
{
    Display *d = Begin(); XWindowAttributes a;
    if (!d) return 0;
    if (!XGetWindowAttributes(d, (Window)hWnd, &a)) return End(0);
    pRect->left = pRect->top = 0; pRect->right = a.width; pRect->bottom = a.height;
    return End(1);
}

int ClientToScreen(void *hWnd, POINT *pPoint)
{
    Display *d = Begin(); Window tChild; int x, y;
    if (!d) return 0;
    if (!XTranslateCoordinates(d, (Window)hWnd, DefaultRootWindow(d), pPoint->x, pPoint->y, &x, &y, &tChild)) return End(0);
    pPoint->x = x; pPoint->y = y;
    return End(1);
}

int GetWindowPlacement(void *hWnd, WINDOWPLACEMENT *pPlacement)
{
    Display *d = Begin(); unsigned long n, i; int iMax = 0;
    if (!d) return 0;
    memset(&pPlacement->flags, 0, sizeof(*pPlacement) - sizeof(pPlacement->length));
    if (!GetRect(d, (Window)hWnd, &pPlacement->rcNormalPosition)) return End(0);
    Atom *pStates = (Atom *)GetProp(d, (Window)hWnd, "_NET_WM_STATE", &n);
    for (i = 0; pStates && i < n; i++)
        if (pStates[i] == XInternAtom(d, "_NET_WM_STATE_MAXIMIZED_VERT", False) ||
            pStates[i] == XInternAtom(d, "_NET_WM_STATE_MAXIMIZED_HORZ", False)) iMax++;
    if (pStates) XFree(pStates);
    pPlacement->showCmd = IsIconic(d, (Window)hWnd) ? 2 : iMax == 2 ? 3 : 1;
    return End(1);
}

/* Raise and, where a window manager runs, ask it to activate the window */
static void Activate(Display *d, Window w)
{
    XEvent e;
    memset(&e, 0, sizeof(e));
    e.xclient.type = ClientMessage; e.xclient.window = w; e.xclient.format = 32;
    e.xclient.message_type = XInternAtom(d, "_NET_ACTIVE_WINDOW", False);
    e.xclient.data.l[0] = 2;
    XMapRaised(d, w);
    XRaiseWindow(d, Frame(d, w));
    XSendEvent(d, DefaultRootWindow(d), False, SubstructureRedirectMask | SubstructureNotifyMask, &e);
}

int ShowWindow(void *hWnd, int iCmdShow)
{
    int bWasVisible = IsWindowVisible(hWnd);
    Display *d = Begin();
    if (!d) return 0;
    if (iCmdShow == 0) XUnmapWindow(d, (Window)hWnd);                                  /* SW_HIDE */
    else if (iCmdShow == 2 || iCmdShow == 6 || iCmdShow == 7)                           /* minimize */
        XIconifyWindow(d, (Window)hWnd, DefaultScreen(d));
    else Activate(d, (Window)hWnd);
    return End(bWasVisible);
}

int SetForegroundWindow(void *hWnd)
{
    Display *d = Begin();
    if (!d) return 0;
    Activate(d, (Window)hWnd);
    return End(1);
}
