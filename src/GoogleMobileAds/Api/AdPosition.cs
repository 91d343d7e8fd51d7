namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represent the position on screen where an adview should be.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Align the adview at the top of the screen, centered horizontally.
        /// </summary>
        Top = 0,

        /// <summary>
        /// Align the adview at the bottom of the screen, centered horizontally.
        /// </summary>
        Bottom = 1,

        /// <summary>
        /// Align the adview at the top left of the screen.
        /// </summary>
        TopLeft = 2,

        /// <summary>
        /// Align the adview at the top right of the screen.
        /// </summary>
        TopRight = 3,

        /// <summary>
        /// Align the adview at the bottom left of the screen.
        /// </summary>
        BottomLeft = 4,

        /// <summary>
        /// Align the adview at the bottom right of the screen.
        /// </summary>
        BottomRight = 5,

        /// <summary>
        /// Align the adview at the center of the screen, both vertically and horizontally.
        /// </summary>
        Center = 6
    }
}
