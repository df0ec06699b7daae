namespace PolyImageProLib
{
    /// <summary>
    /// Page numbers Load takes: ffDefault loads the file's first page.
    /// </summary>
    public enum SupportedFormatsConstants
    {
        ffDefault = 0
    }
}
