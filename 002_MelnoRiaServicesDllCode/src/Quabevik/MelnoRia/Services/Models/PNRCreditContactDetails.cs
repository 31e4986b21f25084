namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// Contact details of a booking whose credit is used.
    /// </summary>
    public class PNRCreditContactDetails
    {
    }
}
