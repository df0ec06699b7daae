/*
 * Declares static P/Invoke bindings that the image classes call with raw pointers to native
 * structures, each resolved by name from QuareTor.dll; the class holds no state. Callers must keep
 * the calls balanced: I2E_Create before I2E_Initialize and I2E_Execute, GetDC with ReleaseDC,
 * CreateCompatibleDC with DeleteDC, and each SelectObject with a later SelectObject of the object
 * it returned. Memory handed back by the library, such as detected regions, is released through
 * its delete export.
 */
using System.Runtime.InteropServices;

namespace QuareTor
{
    /// <summary>
    /// Holds the native entry points used by the library: JPEG codec calls, photo-correction calls,
    /// allocator helpers and GDI functions, all resolved from QuareTor.dll.
    /// </summary>
    public unsafe class JPeg
    {
        public unsafe JPeg() { }

        /// <summary>
        /// The ijl bindings omit SetLastError, so no Win32 error code is captured after them and
        /// only the returned int reports the outcome.
        /// </summary>
        [DllImport("QuareTor.dll")] public unsafe static extern int ijlWrite(_JPEG_CORE_PROPERTIES* jcprops, int iotype);
        /// <summary>
        /// PFRedEye calls this repeatedly, treats a null result as the end of the list and releases
        /// each returned region with delete.
        /// </summary>
        [DllImport("QuareTor.dll", SetLastError = true)] public unsafe static extern RE_REGION* ReListRemoveFirst(tagRE_LIST* pList);
        /// <summary>
        /// The stride is the padded row length in bytes (ScanLineWidth), not width times
        /// bytesPerPixel.
        /// </summary>
        [DllImport("QuareTor.dll", SetLastError = true)] public unsafe static extern int ReDetect(byte* pBits, int width, int height, int stride, int bytesPerPixel, int detectionFactor, tagRE_LIST* pList);
        [DllImport("QuareTor.dll", SetLastError = true)] public unsafe static extern int ReCorrect(byte* pBits, int width, int height, int stride, int bytesPerPixel, RE_REGION* pRegion, int correctionFactor);
        [DllImport("QuareTor.dll", SetLastError = true)] public unsafe static extern int I2E_Execute(void* pObject, I2E_Statistics* pStatistics, I2E_Image* pInputImage, I2E_Image* pOutputImage, I2E_ImageInfo* pImageInfo);
        [DllImport("QuareTor.dll", SetLastError = true)] public unsafe static extern void I2E_Destroy(void* pObject);
        [DllImport("QuareTor.dll", SetLastError = true)] public unsafe static extern int I2E_Exit(void* pObject, sbyte* pError);
        [DllImport("QuareTor.dll", SetLastError = true)] public unsafe static extern void I2E_SetParameters(void* pObject, I2E_Parameters* pParameters);
        [DllImport("QuareTor.dll", SetLastError = true)] public unsafe static extern void I2E_SetProcessing(void* pObject, int AutoFix, int Enhance, int SkinColor, int ContentAware, int AutoCrop, int DigitalFill);
        /// <summary>
        /// PFAutoFix passes null for both name and password and keeps the result, treating zero as
        /// an unusable engine.
        /// </summary>
        [DllImport("QuareTor.dll", SetLastError = true)] public unsafe static extern int I2E_Initialize(void* pObject, sbyte* pName, sbyte* pPassword);
        [DllImport("QuareTor.dll", SetLastError = true)] public unsafe static extern void* I2E_Create();
        /// <summary>
        /// The @ prefix lets the method be named new, a C# keyword, so the export new is bound;
        /// Cdecl is set explicitly on these C runtime style exports, while the rest use the default
        /// platform convention.
        /// </summary>
        [DllImport("QuareTor.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)] public unsafe static extern void* @new(uint nSize);
        [DllImport("QuareTor.dll", SetLastError = true)]
        public unsafe static extern int GetDIBits(
            HDC__* hdc,
            HBITMAP__* hbmp,
            uint uStartScan,
            uint cScanLines,
            void* lpvBits,
            tagBITMAPINFO* lpbi,
            uint uUsage);
        [DllImport("QuareTor.dll")] public unsafe static extern int ijlFree(_JPEG_CORE_PROPERTIES* jcprops);
        [DllImport("QuareTor.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)] public unsafe static extern void free(void* _Memory);
        [DllImport("QuareTor.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)] public unsafe static extern void* malloc(uint _Size);
        [DllImport("QuareTor.dll")] public unsafe static extern int ijlRead(_JPEG_CORE_PROPERTIES* jcprops, int iotype);
        [DllImport("QuareTor.dll")] public unsafe static extern int ijlInit(_JPEG_CORE_PROPERTIES* jcprops);
        [DllImport("QuareTor.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)] public unsafe static extern int strcpy_s(sbyte* _Dst, uint _DstSize, sbyte* _Src);
        /// <summary>
        /// PFImageBase.Dispose uses this for pixel memory that no bitmap holds, and PFRedEye uses
        /// it for each detected region.
        /// </summary>
        [DllImport("QuareTor.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)] public unsafe static extern void delete(void* _Memory);
        [DllImport("QuareTor.dll", SetLastError = true)] public unsafe static extern int DeleteObject(void* ho);
        /// <summary>
        /// Finishes the calling thread's batched GDI work, so drawing is complete before pixel
        /// memory is read directly.
        /// </summary>
        [DllImport("QuareTor.dll", SetLastError = true)] public static extern int GdiFlush();
        [DllImport("QuareTor.dll", SetLastError = true)] public unsafe static extern int ReleaseDC(HWND__* hWnd, HDC__* hDC);
        [DllImport("QuareTor.dll", SetLastError = true)] public unsafe static extern int DeleteDC(HDC__* hdc);
        [DllImport("QuareTor.dll", SetLastError = true)] public unsafe static extern int BitBlt(HDC__* hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, HDC__* hdcSrc, int nXSrc, int nYSrc, uint dwRop);
        /// <summary>
        /// Returns the object previously selected into the context; callers keep it and select it
        /// back before deleting that context.
        /// </summary>
        [DllImport("QuareTor.dll", SetLastError = true)] public unsafe static extern void* SelectObject(HDC__* hdc, void* h);
        [DllImport("QuareTor.dll", SetLastError = true)] public unsafe static extern HDC__* CreateCompatibleDC(HDC__* hdc);
        [DllImport("QuareTor.dll", SetLastError = true)] public unsafe static extern HDC__* GetDC(HWND__* hWnd);
        [DllImport("QuareTor.dll", SetLastError = true)] public unsafe static extern HBITMAP__* CreateDIBSection(HDC__* hdc, tagBITMAPINFO* pbmi, uint usage, void** ppvBits, void* hSection, uint offset);
    }
}
