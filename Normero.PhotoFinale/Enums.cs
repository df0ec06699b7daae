/*
 * Defines the option sets used across the application. Each Availability value is a sum of Package
 * values, with each tier adding one package to the one before.
 */
namespace Normero.PhotoFinale
{
    public enum Availability
    {
        Retail = 16,
        Bundle = 24, //16+8 = retail+ 8
        QuickStart = 26, //16+8+2 =retail+bundle+quickstart
    }

    /// <summary>
    /// Neither enum has [Flags], so a package test needs int casts: 26 &amp; 8 gives 8, which means
    /// QuickStart availability includes Bundle.
    /// </summary>
    public enum Package
    {
        QuickStart = 2,
        Bundle = 8,
        Retail = 16,
    }

    /// <summary>
    /// Members without explicit values start at 0, so default(OrderServiceType) is PFLab, not None.
    /// </summary>
    public enum OrderServiceType
    {
        PFLab,
        Url,
        None,
    }

    public enum ResizeMode
    {
        PixelSize,
        Percentage,
    }

    public enum ProjectAction
    {
        Print,
        EMail,
        WebShare,
        Save,
    }

    public enum MaintenanceMode
    {
        Support,
        General,
        DealerCode,
        DirectOrder,
        License,
    }

    public enum NavigationPanelDisplay
    {
        Large,
        Small,
    }

    public enum MissingFolderAction
    {
        Reconnect,
        Remove,
        Cancel,
    }
}
