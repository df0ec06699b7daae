/*
 * Declares the native Windows calls, structures and constants the program uses from user32, gdi32,
 * winmm, kernel32 and shell32. Most are bare externs that callers use directly; CreateSolidBrush
 * and PlaySound are wrapped so callers pass a Color or a file name and the native arguments are
 * built here.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Normero.PhotoFinale.Utility
{
    /// <summary>
    /// The Windows API functions, structures and constants the program calls by P/Invoke.
    /// </summary>
    public static class Win32
    {
        /// <summary>
        /// S_OK is the HRESULT for success; SHCNE_ASSOCCHANGED is the SHChangeNotify event telling
        /// the shell that file associations changed.
        /// </summary>
        public const int S_OK = 0;
        public const int SHCNE_ASSOCCHANGED = 0x08000000;

        private const uint SND_ASYNC = 0x0001;
        /// <summary>
        /// Together 0x00020001: the sound string is a file name, and PlaySound returns without
        /// waiting for the sound to end.
        /// </summary>
        private const uint SND_FILENAME = 0x00020000;

        /// <summary>
        /// Sequential layout keeps the fields in native order; FillRect fills from left and top up
        /// to, but not including, right and bottom.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

        /// <summary>
        /// Filled by GetSystemInfo; the IntPtr and UIntPtr fields take the process's pointer size,
        /// so the layout matches the native struct on 32 and 64 bits.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct SYSTEM_INFO
        {
            public ushort wProcessorArchitecture;
            public ushort wReserved;
            public uint dwPageSize;
            public IntPtr lpMinimumApplicationAddress;
            public IntPtr lpMaximumApplicationAddress;
            public UIntPtr dwActiveProcessorMask;
            public uint dwNumberOfProcessors;
            public uint dwProcessorType;
            public uint dwAllocationGranularity;
            public ushort wProcessorLevel;
            public ushort wProcessorRevision;
        }

        /// <summary>
        /// The shell's AutoPlay handler: told of a device's arrival with its ID and event type.
        /// </summary>
        public interface IHWEventHandler
        {
            int Initialize(IntPtr in_sParams);
            int HandleEvent(IntPtr in_sDeviceID, IntPtr in_sAltDeviceID, IntPtr in_sEventType);
        }

        /// <summary>
        /// A DC from GetDC goes back through ReleaseDC with the same window handle.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr GetDC(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        /// <summary>
        /// DCs from CreateCompatibleDC are freed with DeleteDC, bitmaps and brushes with
        /// DeleteObject; SelectObject returns the object it replaced, which is selected back before
        /// either is deleted.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleDC(IntPtr hdc);

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleBitmap(IntPtr hdc, int nWidth, int nHeight);

        [DllImport("gdi32.dll")]
        public static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);

        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);

        [DllImport("gdi32.dll")]
        public static extern bool DeleteDC(IntPtr hdc);

        [DllImport("gdi32.dll")]
        public static extern bool BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, uint dwRop);

        [DllImport("gdi32.dll")]
        private static extern IntPtr CreateSolidBrush(int crColor);

        public static IntPtr CreateSolidBrush(Color color)
        {
            // ToWin32 packs the color as a COLORREF with red in the low byte and drops alpha, so
            // Color.Red gives 0x000000FF; the caller owns the brush.
            return CreateSolidBrush(ColorTranslator.ToWin32(color));
        }

        [DllImport("user32.dll")]
        public static extern int FillRect(IntPtr hDC, ref RECT lprc, IntPtr hbr);

        [DllImport("user32.dll")]
        public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        [DllImport("winmm.dll")]
        private static extern bool PlaySound(string pszSound, IntPtr hmod, uint fdwSound);

        /// <summary>
        /// Starts playing a sound file and returns at once.
        /// </summary>
        public static void PlaySoundAsync(string fileName)
        {
            PlaySound(fileName, IntPtr.Zero, SND_ASYNC | SND_FILENAME);
        }

        /// <summary>
        /// Returns the previous mode, so a caller can restore it.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern uint SetErrorMode(uint uMode);

        [DllImport("kernel32.dll")]
        public static extern uint GetDriveType(string lpRootPathName);

        [DllImport("kernel32.dll")]
        public static extern void GetSystemInfo(ref SYSTEM_INFO lpSystemInfo);

        [DllImport("shell32.dll")]
        public static extern void SHChangeNotify(int wEventId, uint uFlags, IntPtr dwItem1, IntPtr dwItem2);

        [DllImport("shell32.dll")]
        public static extern bool SHInvokePrinterCommand(IntPtr hwnd, uint uAction, string lpBuf1, IntPtr lpBuf2, bool fModal);
    }
}
