namespace Normero.PhotoFinale
{
    /// <summary>
    /// The packages a command needs (AppCommand.RequiredPackage, tested against App.Data.Package
    /// bit by bit): the standard features come with every package, the pro features with the
    /// Bundle and Retail packages only.
    /// </summary>
    public class AppFeatures
    {
        public const int StandardUpdate = (int)Availability.QuickStart;
        public const int ProUpdate = (int)Availability.Bundle;
    }
}
