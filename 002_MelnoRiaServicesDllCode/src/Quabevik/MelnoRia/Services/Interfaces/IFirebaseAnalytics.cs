/*
 * Contract for logging a purchase event with a currency and a double amount.
 */
namespace Quabevik.MelnoRia.Services.Interfaces
{
    public interface IFirebaseAnalytics
    {
        void LogECommerencePurchaseEvent(string currency, double value);
    }
}
