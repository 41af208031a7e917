using System;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Interface defining the result of a Google Play in-app purchase.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Get the product ID for the purchase.
        /// </summary>
        String ProductId { get; }

        /// <summary>
        /// Mark the purchase as complete.
        /// </summary>
        void FinishPurchase();
    }
}
