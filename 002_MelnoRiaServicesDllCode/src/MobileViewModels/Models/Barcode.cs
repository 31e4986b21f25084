namespace MelnoRia.Services.DllCode.MobileViewModels.Models
{
    /// <summary>
    /// A barcode of a segment.
    /// </summary>
    public class Barcode
    {
    }
}
