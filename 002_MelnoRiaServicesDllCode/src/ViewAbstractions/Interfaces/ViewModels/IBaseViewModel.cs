/*
 * Common view model contract. It combines property change notification and OnDestroy with page
 * texts, busy state, currency and cost figures, and a promotion code. It also covers sliding menu
 * control, member change events with paired subscribe and unsubscribe methods, pre-flow checks and
 * validation.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Utilities;

using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    public interface IBaseViewModel : INotifyPropertyChanged, IViewModelLifeCycle
    {
        string Currency { get; set; }

        string Icon { get; set; }

        bool IsBusy { get; set; }

        Action<object> OnGlobalMenuSelect { get; set; }

        string PromotionCode { get; set; }

        decimal QuotedAmount { get; set; }

        bool ShouldAllowSlidingMenu { get; set; }

        string Subtitle { get; set; }

        string Title { get; set; }

        decimal TotalCost { get; set; }

        string TotalCostWithCurrency { get; set; }

        /// <summary>
        /// Raised with MemberChangeEventArgs. OnMemberChanged takes the event type as a string.
        /// </summary>
        event EventHandler<MemberChangeEventArgs> MemberChanged;

        void Init();

        void OnCleanUp();

        void OnMemberChanged(string eventType);

        void OnPriceSummaryChanged();

        Task<object> PerformPreFlowChecks();

        void ShouldActionSlidingMenu(bool shouldAction);

        void SubscribeToMemberChangeEvents();

        void Unsubscribe();

        void UnSubscribeToMemberChangeEvents();

        bool ValidateViewModel();

        /// <summary>
        /// Wires previous and next navigation between entries in a stack layout through
        /// INavigatableVisualElement.
        /// </summary>
        void ConfigurePreviousAndNextActions(StackLayout rootStack, INavigatableVisualElement p);
    }
}
