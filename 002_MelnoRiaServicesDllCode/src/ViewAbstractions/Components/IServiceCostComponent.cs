/*
 * Shows a named service cost as a decimal, along with its currency.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Components
{
    public interface IServiceCostComponent
    {
        string Currency { get; set; }

        decimal ServiceCost { get; set; }

        string ServiceName { get; set; }
    }
}
