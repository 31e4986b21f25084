namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// Payment settings of the airline, read from its settings XML.
    /// </summary>
    public class PaymentSettings
    {
    }
}
