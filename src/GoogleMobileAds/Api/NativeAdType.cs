namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Specifies the native ad type.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// Custom Native Template.
        /// </summary>
        /// <remarks>
        /// You can read more about Custom Native Templates
        /// <a href="https://developers.google.com/admob/ios/native/custom-templates-overview">here</a>.
        /// </remarks>
        CustomTemplate
    }
}
