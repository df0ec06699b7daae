namespace QuareTor
{
    /// <summary>
    /// The handle type of a GDI bitmap; only pointers to it are used, as handles.
    /// </summary>
    public struct HBITMAP__
    {
        public int unused;
    }
}
