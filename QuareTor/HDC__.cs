namespace QuareTor
{
    /// <summary>
    /// The handle type of a GDI device context; only pointers to it are used, as handles.
    /// </summary>
    public struct HDC__
    {
        public int unused;
    }
}
