using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// The interface to use to receive purchase-related events from the ads SDK.
    /// </summary>
    internal interface IInAppPurchaseListener
    {
        void FireOnInAppPurchaseFinished(IInAppPurchaseResult result);

        /// <summary>
        /// Returns whether the purchase of this SKU should go ahead.
        /// </summary>
        bool FireIsValidPurchase(string sku);
    }
}
