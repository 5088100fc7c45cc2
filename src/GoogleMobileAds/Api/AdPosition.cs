namespace GoogleMobileAds.Api
{
    // AdPosition enum.
    public enum AdPosition
    {
        /// <summary>
        /// Implicit values 0 to 6. Unity stores adInitialize's position fields as these integers,
        /// so reordering shifts saved positions.
        /// </summary>
        Top, // Goes at the top of the screen.
        Bottom, // Goes at the bottom of the screen.
        TopLeft, // Goes in the top left corner.
        TopRight, // Goes in the top right corner.
        BottomLeft, // Goes in the bottom left corner.
        BottomRight, // Goes in the bottom right corner.
        Center // Goes in the vertical and horizontal center.
    }
}
