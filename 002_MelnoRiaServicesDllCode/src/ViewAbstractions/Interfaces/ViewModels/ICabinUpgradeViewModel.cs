namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    /// <summary>
    /// Cabin upgrade offer of a booking; the airline's page view model builds on it.
    /// </summary>
    public interface ICabinUpgradeViewModel : IBaseViewModel
    {
    }
}
