namespace GoogleMobileAds.Api
{
    ///<summary>
    /// Represents gender.
    ///</summary>
    public enum Gender
    {
        ///<summary>
        /// The gender is unknown.
        ///</summary>
        Unknown = 0,

        ///<summary>
        /// Male.
        ///</summary>
        Male = 1,

        ///<summary>
        /// Female.
        ///</summary>
        Female = 2
    }
}
