namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents an in-app purchase that is consumable.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// An identifier for the specific in-app purchase item. In the Google Play Developer Console,
        /// this called a Product ID and in iOS Connect, it is called a Product ID.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Records the resolution of the in-app purchase.
        /// </summary>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
