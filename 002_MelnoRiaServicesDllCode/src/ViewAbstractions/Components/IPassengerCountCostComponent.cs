namespace MelnoRia.Services.DllCode.ViewAbstractions.Components
{
    /// <summary>
    /// The component showing a passenger type's count and cost in the shopping cart.
    /// </summary>
    public interface IPassengerCountCostComponent
    {
    }
}
