namespace QuareTor
{
    /// <summary>
    /// The handle type of a window; only pointers to it are used, as handles.
    /// </summary>
    public struct HWND__
    {
        public int unused;
    }
}
