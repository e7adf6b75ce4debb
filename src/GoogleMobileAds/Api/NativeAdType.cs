namespace GoogleMobileAds.Api
{
    /// <summary>
    /// An enumeration of native ad formats requested by the <see cref="AdLoader"/>.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// A requested custom native ad format with native rendering.
        /// </summary>
        CustomTemplate,
    }
}
