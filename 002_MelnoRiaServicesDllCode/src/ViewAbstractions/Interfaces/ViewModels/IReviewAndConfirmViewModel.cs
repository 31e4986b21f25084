/*
 * Declares the contract for the review and confirm step: a fare-rules-populated flag, a
 * terms-accepted flag, and a command leading to the passenger page, with paired navigation
 * subscription methods.
 */
using System.Windows.Input;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    using Views;

    public interface IReviewAndConfirmViewModel
    {
        bool IsFareRulesPopulated { get; }
        ICommand ProceedToPassengerPageCommand { get; }
        bool TermsAndConditionsAccepted { get; set; }
        IReviewAndConfirmPage View { get; set; }

        void Init();
        void UnSubscribeToNavigationEvents();
        void Appearing();
        void BuildIt();
        void SubscribeToNavigationEvents();
        void UnSubscribe();
    }
}
