namespace Normero.PhotoFinale.Utility {

    public enum PhotoSize {

        /// <summary>
        /// Each other member's value is its pixel size; Original has 0, no fixed size.
        /// </summary>
        Original = 0,

        Thumb = 96,

        Product = 448,

        Screen = 600,

        ScreenLarge1 = 800,

        ScreenLarge2 = 1000,

        ScreenLarge3 = 1200,

        /// <summary>
        /// The size shown on screen, the same as Screen.
        /// </summary>
        View = Screen
    }

}
