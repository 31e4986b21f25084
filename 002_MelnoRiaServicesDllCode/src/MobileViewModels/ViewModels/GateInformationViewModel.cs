/*
 * Holds an estimated and an actual gate as plain settable strings for the gate information view
 * model interface, built on the shared base view model.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    public class GateInformationViewModel : BaseViewModel
        , IGateInformationViewModel
    {
        /// <summary>
        /// Both gate values stay null until set, and nothing here checks or formats them.
        /// </summary>
        public virtual string EstimatedGate { get; set; }
        public virtual string ActualGate { get; set; }

        public GateInformationViewModel() 
            : base(false, false)
        {
        }
    }
}
