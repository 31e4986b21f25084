/*
 * Contract for flight status results, with an Init step and a command that filters flights.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    using System.Windows.Input;
    
    public interface IFlightStatusResultsViewModel
    {
        ICommand HandleFlightsFilterCommand { get; }

        void Init();
    }
}
