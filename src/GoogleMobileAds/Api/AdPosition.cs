namespace GoogleMobileAds.Api
{
    #region DOC_REMOVE

    /// <summary>
    /// Defines enumeration for banner ad positions.
    /// </summary>

    #endregion DOC_REMOVE

    public enum AdPosition
    {
        /// <summary>
        /// Floats the ad at the top of the screen.
        /// </summary>
        Top = 0,

        /// <summary>
        /// Floats the ad at the bottom of the screen.
        /// </summary>
        Bottom = 1,

        /// <summary>
        /// Floats the ad at the top left corner of the screen.
        /// </summary>
        TopLeft = 2,

        /// <summary>
        /// Floats the ad at the top right corner of the screen.
        /// </summary>
        TopRight = 3,

        /// <summary>
        /// Floats the ad at the bottom left corner of the screen.
        /// </summary>
        BottomLeft = 4,

        /// <summary>
        /// Floats the ad at the bottom right corner of the screen.
        /// </summary>
        BottomRight = 5,

        /// <summary>
        /// Places the ad horizontally centered at the bottom of the screen.
        /// </summary>
        Center = 6,
    }
}
