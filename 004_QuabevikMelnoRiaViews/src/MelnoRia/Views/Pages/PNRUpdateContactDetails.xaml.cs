/*
 * Creates a page that resolves its view model through DependencyService, links it back to the
 * page, binds to it and mirrors the contact-update handler onto it.
 */
using System;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using MelnoRia.Views.Interfaces.ViewModels;
using MelnoRia.Views.Interfaces.Views;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MelnoRia.Views.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PNRUpdateContactDetails : BaseContentPage, IPNRUpdateContactDetails
    {
        private IPNRUpdateContactDetailsViewModel _vm;

        public bool? PageFlow { get; set; }

        private EventHandler<bool> _contactUpdate;

        /// <summary>
        /// The setter copies each new handler onto the view model too.
        /// </summary>
        public EventHandler<bool> ContactUpdate
        {
            get => _contactUpdate;
            set
            {
                _contactUpdate = value;
                _vm.ContactUpdate = value;
            }
        }

        public PNRUpdateContactDetails() : base(false)
        {
            InitializeComponent();

            // NewInstance gives each page its own view model.
            _vm = DependencyService.Get<IPNRUpdateContactDetailsViewModel>(DependencyFetchTarget.NewInstance);
            _vm.View = this;
            // The field is still null here, so the view model starts with no handler.
            _vm.ContactUpdate = ContactUpdate;

            BindingContext = _vm;
        }

    }
}
