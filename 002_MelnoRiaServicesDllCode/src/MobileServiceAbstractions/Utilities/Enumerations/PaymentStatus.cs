namespace MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations
{
    /// <summary>
    /// Payment state of a booking or of one payment.
    /// </summary>
    public enum PaymentStatus
    {
        NoStatus,
        Booked,
        Pending,
        Received,
        Approved,
        Declined,
        Partial,
        Paid,
        Unkown
    }
}
