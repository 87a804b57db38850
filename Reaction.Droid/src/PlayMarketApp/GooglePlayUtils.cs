using System.Collections.Generic;
using System.Threading.Tasks;
using Plugin.InAppBilling;
using Reaction;

namespace PlayMarketApp.Droid
{
    /// <summary>
    /// An in-app product that the store reports: named by its product id, active once purchased.
    /// </summary>
    public interface IAppProduct
    {
        string Name { get; }
        bool IsActive { get; }
    }

    /// <summary>
    /// The app's in-app purchases in Google Play, through Plugin.InAppBilling.
    /// </summary>
    public static class GooglePlayUtils
    {
        class AppProduct : IAppProduct
        {
            public string Name { get; set; }
            public bool IsActive { get; set; }
        }

        /// <summary>
        /// The in-app purchases that the store reports; none when the store can't be reached.
        /// </summary>
        public static async Task<IList<IAppProduct>> LoadPurchasedInAppProducts()
        {
            var products = new List<IAppProduct>();
            try
            {
                if (await CrossInAppBilling.Current.ConnectAsync(ItemType.InAppPurchase))
                {
                    foreach (var purchase in await CrossInAppBilling.Current.GetPurchasesAsync(ItemType.InAppPurchase))
                        products.Add(new AppProduct { Name = purchase.ProductId, IsActive = purchase.State == PurchaseState.Purchased });
                }
            }
            catch { }
            finally
            {
                await CrossInAppBilling.Current.DisconnectAsync();
            }
            return products;
        }

        /// <summary>
        /// Buys the product and tells the user how it went; a purchase is applied at once.
        /// </summary>
        public static async Task PurchaseProduct(string productId)
        {
            string message = Lang.ErrorGetProduct;
            try
            {
                if (await CrossInAppBilling.Current.ConnectAsync(ItemType.InAppPurchase))
                {
                    var purchase = await CrossInAppBilling.Current.PurchaseAsync(productId, ItemType.InAppPurchase, productId);
                    message = purchase != null && purchase.State == PurchaseState.Purchased ? Lang.ProductGetOk : Lang.ErrorInConfirmProduct;
                }
            }
            catch (InAppBillingPurchaseException)
            {
                message = Lang.ErrorInPayProduct;
            }
            catch { }
            finally
            {
                await CrossInAppBilling.Current.DisconnectAsync();
            }

            try
            {
                if (message == Lang.ProductGetOk)
                    await MainActivity.LoadPurchasedItems();
                await App.StartPage.DisplayAlert(message == Lang.ProductGetOk ? Lang.Success : Lang.Error, message, "Ок");
            }
            catch { }
        }
    }
}
