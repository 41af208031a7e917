using System;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Interface to allow an object to handle in-app purchases.
    /// </summary>
    public interface IInAppPurchaseHandler
    {
        /// <summary>
        /// Handle the purchase results.
        /// </summary>
        /// <param name="result">
        /// Result of the purchase attempt.
        /// </param>
        void OnInAppPurchaseFinished(IInAppPurchaseResult result);

        /// <summary>
        /// Verify if the purchase should be successful.
        /// </summary>
        /// <param name="sku">
        /// SKU of the item to buy.
        /// </param>
        bool IsValidPurchase(String sku);    

        /// <summary>
        /// The key used for signature verification for in-app purchases on Android.
        /// </summary>
        String AndroidPublicKey { get; }
    }
}
