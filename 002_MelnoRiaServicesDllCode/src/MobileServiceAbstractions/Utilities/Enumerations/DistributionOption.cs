namespace MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations
{
    /// <summary>
    /// How the itinerary reaches the booking contact.
    /// </summary>
    public enum DistributionOption
    {
        None,
        Mail,
        Email
    }
}
