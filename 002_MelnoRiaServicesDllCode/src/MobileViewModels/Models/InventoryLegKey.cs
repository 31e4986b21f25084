namespace MelnoRia.Services.DllCode.MobileViewModels.Models
{
    /// <summary>
    /// Inventory key of a segment's leg.
    /// </summary>
    public class InventoryLegKey
    {
    }
}
