namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Resolution type for in-app purchases that are consumable.
    /// </summary>
    public enum PurchaseResolutionType
    {
        Failure = 0,
        Success = 1,
        Cancelled = 2,
        InvalidProduct = 3,
    }
}
