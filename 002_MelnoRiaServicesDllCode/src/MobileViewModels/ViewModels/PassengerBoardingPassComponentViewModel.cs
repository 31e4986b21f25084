using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    /// <summary>
    /// Read-only view of the journey boarding pass email address.
    /// </summary>
    public class PassengerBoardingPassComponentViewModel : IPassengerBoardingPassComponentViewModel
    {
        #region Properties

        /// <summary>
        /// Journey Boarding Email
        /// </summary>
        /// <value>
        /// The journey boarding pass email address.
        /// </value>
        public virtual string JourneyBoardingPassEmailAddress => BoardingPassManager.Instance.JourneyBoardingPass?.EmailAddress ?? string.Empty;

        #endregion Properties

        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PassengerBoardingPassComponentViewModel" /> class.
        /// </summary>
        public PassengerBoardingPassComponentViewModel()
        {
        }

        #endregion Public Constructors
    }
}
