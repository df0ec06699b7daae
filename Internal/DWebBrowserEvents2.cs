/*
 * Declares the sink interface that a managed object implements to receive browser events from a
 * COM connection point, such as status text, progress, title, command state and navigation.
 * Because the interface is IDispatch-only, each incoming call is routed through Invoke by its
 * DispId, not by member position, so member order does not matter but every DispId must match the
 * source.
 */
namespace Internal
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid must equal the IID of the event source's outgoing interface, or the connection
    /// point will not accept this sink.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("34A715A0-6587-11D0-924A-0020AFC7AC4D")]
    internal interface DWebBrowserEvents2
    {
        [MethodImpl((MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), MethodCodeType=MethodCodeType.Runtime), DispId(102)]
        void StatusTextChange([In, MarshalAs(UnmanagedType.BStr)] string Text);
        [MethodImpl((MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), MethodCodeType=MethodCodeType.Runtime), DispId(108)]
        void ProgressChange([In] int Progress, [In] int ProgressMax);
        [MethodImpl((MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), MethodCodeType=MethodCodeType.Runtime), DispId(105)]
        void CommandStateChange([In] int Command, [In] bool Enable);
        [MethodImpl((MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), MethodCodeType=MethodCodeType.Runtime), DispId(106)]
        void DownloadBegin();
        [MethodImpl((MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), MethodCodeType=MethodCodeType.Runtime), DispId(104)]
        void DownloadComplete();
        [MethodImpl((MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), MethodCodeType=MethodCodeType.Runtime), DispId(113)]
        void TitleChange([In, MarshalAs(UnmanagedType.BStr)] string Text);
        /// <summary>
        /// 0x70 is 112 in decimal, and 0x10d below is 269; only the numeric value is matched, so
        /// mixing hex and decimal DispIds changes nothing.
        /// </summary>
        [MethodImpl((MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), MethodCodeType=MethodCodeType.Runtime), DispId(0x70)]
        void PropertyChange([In, MarshalAs(UnmanagedType.BStr)] string szProperty);
        /// <summary>
        /// Each ref object is marshalled as a VARIANT in both directions, so values a handler
        /// writes are copied back to the caller. Cancel works the same way: setting it to true
        /// stops the navigation before it starts.
        /// </summary>
        [MethodImpl((MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), MethodCodeType=MethodCodeType.Runtime), DispId(250)]
        void BeforeNavigate2([In, MarshalAs(UnmanagedType.IDispatch)] object pDisp, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object URL, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object Flags, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object TargetFrameName, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object PostData, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object Headers, [In, Out] ref bool Cancel);
        [MethodImpl((MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), MethodCodeType=MethodCodeType.Runtime), DispId(0x10d)]
        void SetSecureLockIcon([In] int SecureLockIcon);
    }
}
