/*
 * Shows a PayTm payment page: the constructor fetches its own resources service, a caller then
 * assigns _vm and calls Init, which links the view model and page both ways and sets the localized
 * title. Each time the page appears, it waits for the view model's payment-status poll if the view
 * model asks for one.
 */
using System;
using Quabevik.MelnoRia.Views.Components;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;

namespace Quabevik.MelnoRia.Views.Pages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class PaymentPayTmPage : BaseContentPage, IPaymentPayTmPage
	{
	    private IResources _goResources;
	    /// <summary>
	    /// Must be set before Init or OnAppearing, since both dereference it.
	    /// </summary>
	    public IPaymentViewModel _vm { get; set; }
	    /// <summary>
	    /// Reading any of these interface members throws NotSupportedException, as do the
	    /// navigation-event methods below.
	    /// </summary>
	    public ICustomPicker CountryPicker { get =>
	         throw new NotSupportedException();
	    }
	    public ICustomEntry EmailAddressEntry { get => throw new NotSupportedException(); }
	    public StackLayout PaymentAddressDetails { get => 
	            throw new NotSupportedException(); }
	    public StackLayout PaymentDetailFields { get => throw new NotSupportedException(); }
	    public ICustomPicker PaymentTypePicker { get => throw new NotSupportedException(); }

	    public PaymentPayTmPage():base(false)
		{
			// NewInstance gives this page its own IResources object rather than a shared one.
			_goResources = DependencyService.Get<IResources>(DependencyFetchTarget.NewInstance);
			InitializeComponent();
		}

	    public void SubscribeToNavigationEvents()
	    {
	        throw new NotSupportedException();
	    }

	    public void UnsubscribeToNavigationEvents()
	    {
	        throw new NotSupportedException();
	    }

	    public void Init()
	    {
	        _vm.View = this;
            Title = _goResources.GetString("PaytmPageTitle");
	        BindingContext = _vm;
	    }

	    protected override async void OnAppearing()
	    {
            // This is checked on every appearance, so returning to the page can poll again while
            // the flag stays true.
            if (_vm.ShouldProcessPaymentStatusResult)
            {
                await _vm.PollPaymentStatus();
            }
        }
    }
}
