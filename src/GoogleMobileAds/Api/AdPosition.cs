namespace GoogleMobileAds.Api
{
    ///<summary>
    /// Represents the positioning rule for banner ads.
    ///</summary>
    public enum AdPosition
    {
        ///<summary>
        /// The ad should be positioned at the top of the screen.
        ///</summary>
        Top = 0,

        ///<summary>
        /// The ad should be positioned at the bottom of the screen.
        ///</summary>
        Bottom = 1,

        ///<summary>
        /// The ad should be positioned at the top left of the screen.
        ///</summary>
        TopLeft = 2,

        ///<summary>
        /// The ad should be positioned at the top right of the screen.
        ///</summary>
        TopRight = 3,

        ///<summary>
        /// The ad should be positioned at the bottom left of the screen.
        ///</summary>
        BottomLeft = 4,

        ///<summary>
        /// The ad should be positioned at the bottom right of the screen.
        ///</summary>
        BottomRight = 5,

        ///<summary>
        /// The ad should be positioned at the center of the screen. Not supported on iOS.
        ///</summary>
        Center = 6
    }
}
