// Stand-in for the app store behind UnityEngine.Purchasing: every purchase is refused (unpaid).
// Only a test's own call to PayForTest makes it pay; Host.Reset makes it refuse again.
namespace UnityEngine.Purchasing
{
    public enum PurchaseFailureReason { PaymentDeclined }

    public class Product
    {
        public readonly string id;
        internal Product(string id) { this.id = id; }
    }

    public interface IStoreListener
    {
        void ProcessPurchase(Product product);
        void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason);
    }

    public static class Store
    {
        internal static bool pays;

        public static void PayForTest() => pays = true;

        public static void InitiatePurchase(IStoreListener listener, string productId)
        {
            Product product = new Product(productId);
            Host.Write("purchase " + productId + (pays ? " paid" : " refused"));
            if (pays)
            {
                listener.ProcessPurchase(product);
            }
            else
            {
                listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
            }
        }
    }
}
