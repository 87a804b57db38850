// Stand-ins for Plugin.CurrentActivity and Plugin.InAppBilling. The store answers unpaid: it
// reports no purchase and every purchase fails; only a test's own call gives it a purchase.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Plugin.CurrentActivity
{
    public class CrossCurrentActivity
    {
        public static CrossCurrentActivity Current { get; } = new CrossCurrentActivity();

        public Android.App.Activity Activity { get; set; }
    }
}

namespace Plugin.InAppBilling
{
    public enum ItemType { InAppPurchase, Subscription }

    public enum PurchaseState { Purchased, Canceled, Refunded, Purchasing, Failed, Unknown }

    public enum PurchaseError { BillingUnavailable, DeveloperError, ItemUnavailable, GeneralError, UserCancelled, AppStoreUnavailable, AlreadyOwned }

    public class InAppBillingPurchaseException : System.Exception
    {
        public InAppBillingPurchaseException(PurchaseError error) : base(error.ToString()) { PurchaseError = error; }

        public PurchaseError PurchaseError { get; }
    }

    public class InAppBillingPurchase
    {
        public string ProductId { get; set; }
        public PurchaseState State { get; set; }
    }

    public interface IInAppBilling
    {
        bool InTestingMode { get; set; }
        Task<bool> ConnectAsync(ItemType itemType = ItemType.InAppPurchase);
        Task DisconnectAsync();
        Task<IEnumerable<InAppBillingPurchase>> GetPurchasesAsync(ItemType itemType);
        Task<InAppBillingPurchase> PurchaseAsync(string productId, ItemType itemType, string payload);
    }

    public static class CrossInAppBilling
    {
        public static IInAppBilling Current { get; } = new InAppBillingImplementation();
    }

    public class InAppBillingImplementation : IInAppBilling
    {
        static List<string> owned = new List<string>();

        /// <summary>For tests only: the store reports this product as bought.</summary>
        public static void GivePurchase(string productId) { owned.Add(productId); }

        /// <summary>
        /// Empty in this stub, whereas the plugin passes the result on to the purchase in progress.
        /// </summary>
        public static void HandleActivityResult(int requestCode, Android.App.Result resultCode, Android.Content.Intent data) { }

        public bool InTestingMode { get; set; }

        public Task<bool> ConnectAsync(ItemType itemType = ItemType.InAppPurchase) { return Task.FromResult(StandIn.Phone.Online); }

        public Task DisconnectAsync() { return Task.CompletedTask; }

        public Task<IEnumerable<InAppBillingPurchase>> GetPurchasesAsync(ItemType itemType)
        {
            if (!StandIn.Phone.Online)
                throw new InAppBillingPurchaseException(PurchaseError.BillingUnavailable);
            var purchases = itemType == ItemType.InAppPurchase ? owned.Select(id => new InAppBillingPurchase { ProductId = id, State = PurchaseState.Purchased }).ToList() : new List<InAppBillingPurchase>();
            return Task.FromResult<IEnumerable<InAppBillingPurchase>>(purchases);
        }

        public Task<InAppBillingPurchase> PurchaseAsync(string productId, ItemType itemType, string payload)
        {
            // Every purchase fails here, online with UserCancelled as if the person backed out and
            // offline with BillingUnavailable; the plugin returns the bought item when a purchase
            // succeeds.
            throw new InAppBillingPurchaseException(StandIn.Phone.Online ? PurchaseError.UserCancelled : PurchaseError.BillingUnavailable);
        }
    }
}
