namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The position of a banner ad on the screen.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Top and Bottom name an edge; the other four name a corner.
        /// </summary>
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    };
}
