// Stand-in for Unity Purchasing's UnityEngine.Purchasing enums: ProductType, PurchaseProcessingResult, PurchaseFailureReason, InitializationFailureReason.
namespace UnityEngine.Purchasing
{
    public enum ProductType
    {
        Consumable,
        NonConsumable,
    }

    /// <summary>Complete: the purchase is done with; Pending: the game confirms it later with IStoreController.ConfirmPendingPurchase.</summary>
    public enum PurchaseProcessingResult
    {
        Complete,
        Pending,
    }

    public enum PurchaseFailureReason
    {
        PaymentDeclined,
        ProductUnavailable,
    }

    public enum InitializationFailureReason
    {
        NoProductsAvailable,
    }
}
