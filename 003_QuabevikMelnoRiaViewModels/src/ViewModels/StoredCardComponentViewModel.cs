/*
 * Builds the stored-card radio options for the payment page from the signed-in member's forms of
 * payment. The constructor calls BuildOptions once. BuildOptions creates a fresh component for
 * each card through the dependency service, fills it from the card data, and then replaces Options
 * in one assignment, so bound views see a single change. CurrentCard is a plain observable string
 * for the view to bind; nothing here reads it.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Views;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    /// <summary>
    /// The member's stored cards as radio options on the payment page; CurrentCard holds the key of
    /// the chosen card.
    /// </summary>
    public class StoredCardComponentViewModel : BaseViewModel
    {
        /// <summary>
        /// Starts empty so a view bound before BuildOptions runs sees an empty list, not null.
        /// </summary>
        private ObservableCollection<ICardRadioComponent> _options = new ObservableCollection<ICardRadioComponent>();
        private string _currentCard;

        /// <summary>
        /// Options are built here, so they reflect the member's cards at construction; call
        /// BuildOptions again to refresh them.
        /// </summary>
        public StoredCardComponentViewModel() : base(false, false)
        {
            BuildOptions();
        }

        public ObservableCollection<ICardRadioComponent> Options
        {
            get => _options;
            set => SetObservableProperty(ref _options, value);
        }

        public string CurrentCard
        {
            get => _currentCard;
            set => SetObservableProperty(ref _currentCard, value);
        }

        /// <summary>
        /// One option per stored card of the signed-in member, leaving out the "A1" entries as the
        /// stored payments page does.
        /// </summary>
        public void BuildOptions()
        {
            try
            {
                var options = new ObservableCollection<ICardRadioComponent>();
                // A signed-out member, or any null link in the profile chain, gives null and so an
                // empty Options list.
                var formsOfPayment = UserManager.Instance.IsLoggedIn ? UserManager.Instance.Profile?.Person?.FormsOfPayment?.Items : null;
                if (formsOfPayment != null)
                {
                    // Null entries are skipped along with the excluded code.
                    foreach (var fop in formsOfPayment.Where(f => f != null && f.PaymentMethodCode != "A1"))
                    {
                        // NewInstance gives each card its own component; a shared instance would
                        // put the same view in the list several times.
                        var option = DependencyService.Get<ICardRadioComponent>(DependencyFetchTarget.NewInstance);
                        option.Title = fop.AccountNumber;
                        option.SubTitle = fop.AccountName;
                        option.Value = fop.Key;
                        // The image name is the payment method code plus ".png", so a code X gives
                        // "X.png".
                        option.CardImage = fop.PaymentMethodCode + ".png";
                        // Month and year are each written as two zero-padded digits.
                        option.CardMonth = string.Format("{0:MM}", fop.Expiration);
                        option.CardYear = string.Format("{0:yy}", fop.Expiration);
                        options.Add(option);
                    }
                }
                // Assigned even when empty, so signing out clears any earlier options.
                Options = options;
            }
            catch (Exception ex)
            {
                // Any failure is reported and swallowed, and Options keeps its previous value
                // because the assignment above never ran.
                GoAppCenter.Instance.SendException(ex);
            }
        }
    }
}
