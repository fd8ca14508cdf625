// Stand-in for the analytics service (UnityEngine.Analytics): nothing is sent; a transaction is
// logged.
namespace UnityEngine.Analytics
{
    public static class Analytics
    {
        public static void Transaction(string productId, decimal amount, string currency,
            string receiptPurchaseData, string signature)
        {
            Debug.Log("Analytics: transaction " + productId + " " + amount + " " + currency);
        }
    }
}
