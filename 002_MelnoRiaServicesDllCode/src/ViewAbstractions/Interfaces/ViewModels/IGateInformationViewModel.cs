/*
 * Contract holding a gate's estimated and actual values as strings.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    public interface IGateInformationViewModel
    {
        #region Properties

        string EstimatedGate { get; set; }

        string ActualGate { get; set; }

        #endregion
    }
}
