namespace Normero.PhotoFinale
{
    /// <summary>
    /// Indexes of the web tree's icons in the navigation control's 24x24 image list, which
    /// BuildImageLists fills in this order: globe, share, not shared.
    /// </summary>
    public enum IconType
    {
        WebFolder = 0,
        WebSharingCheck = 1,
        WebSharingNotChecked = 2,
    }
}
