/*
 * Five UPI payment API outcomes; without explicit values, Success is 0 and Timeout is 4.
 */
namespace Quabevik.MelnoRia.Services.Models
{
    public enum UPIPaymentApiStatus
    {
        Success,
        Failed,
        NetworkIssue,
        Processing,
        Timeout
    }
}
