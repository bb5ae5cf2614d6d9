using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents a location on a screen where an ad will be displayed.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// The ad will be located at the top of the screen.
        /// </summary>
        Top = 0,

        /// <summary>
        /// The ad will be located at the bottom of the screen.
        /// </summary>
        Bottom = 1,

        /// <summary>
        /// The ad will be located at the top left of the screen.
        /// </summary>
        TopLeft = 2,

        /// <summary>
        /// The ad will be located at the top right of the screen.
        /// </summary>
        TopRight = 3,

        /// <summary>
        /// The ad will be located at the bottom left of the screen.
        /// </summary>
        BottomLeft = 4,

        /// <summary>
        /// The ad will be located at the bottom right of the screen.
        /// </summary>
        BottomRight = 5
    }
}
