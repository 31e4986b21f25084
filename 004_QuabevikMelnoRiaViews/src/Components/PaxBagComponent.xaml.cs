/*
 * Wraps a bag picker for one passenger and hands the bag logic to a view model that
 * DependencyService creates fresh for each instance. The view model gets this view through its
 * View property and reaches the picker, price label and name label through the getters exposed
 * here. Data comes in through Passenger and AvailableSSRs, whose change callbacks call the view
 * model. A picker selection calls vm.BagSelected. Results go back out through the OneWayToSource
 * properties SelectedBag, DeselectedBag and Journey. The constructor sets vm right after
 * InitializeComponent, and the change callbacks and several setters dereference it.
 */
using System.Collections.Generic;
using Quabevik.MelnoRia.Services.Helpers;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MelnoRia.Services.DllCode.ViewAbstractions.Components;

namespace Quabevik.MelnoRia.Views.Components
{
    public partial class PaxBagComponent : ContentView, IPaxBagComponent
    {
        /// <summary>
        /// The Passenger and AvailableSSRs callbacks, the AvailableSSRs and PurchasedBags setters,
        /// and the picker event handler all call into this view model.
        /// </summary>
        private IPaxBagComponentViewModel vm;
        /// <summary>
        /// The change callback passes the new passenger to the view model. Xamarin.Forms runs the
        /// callback only when the stored value actually changes, so assigning the same passenger
        /// twice does not reinitialise it.
        /// </summary>
        public static readonly BindableProperty PassengerProperty = BindableProperty.Create(
            propertyName: nameof(Passenger),
            returnType: typeof(object),
            declaringType: typeof(PaxBagComponent),
            defaultValue: null,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                ((PaxBagComponent)bindable).vm.InitialisePassengerComponents(newValue);
            },
            defaultBindingMode: BindingMode.OneWay);

        public object Passenger
        {
            get
            {
                return GetValue(PassengerProperty);
            }

            set
            {
                SetValue(PassengerProperty, value);
            }
        }

        /// <summary>
        /// In OneWayToSource mode the component writes the chosen bag here and the binding pushes
        /// it to the source path set by SetSelectedBag. Values on the source are never read back.
        /// </summary>
        public static readonly BindableProperty SelectedBagProperty = BindableProperty.Create(
            propertyName: nameof(SelectedBag),
            returnType: typeof(object),
            declaringType: typeof(PaxBagComponent),
            defaultValue: null,
            defaultBindingMode: BindingMode.OneWayToSource);


        public object SelectedBag
        {
            get
            {
                return GetValue(SelectedBagProperty);
            }

            set
            {
                SetValue(SelectedBagProperty, value);
            }
        }

        /// <summary>
        /// This is the counterpart of SelectedBag for the bag being given up, and SetDeselectedBag
        /// binds it to a source path.
        /// </summary>
        public static readonly BindableProperty DeselectedBagProperty = BindableProperty.Create(
          propertyName: nameof(DeselectedBag),
          returnType: typeof(object),
          declaringType: typeof(PaxBagComponent),
          defaultValue: null,
          defaultBindingMode: BindingMode.OneWayToSource);


        public object DeselectedBag
        {
            get
            {
                return GetValue(DeselectedBagProperty);
            }

            set
            {
                SetValue(DeselectedBagProperty, value);
            }
        }

        /// <summary>
        /// Journey is also OneWayToSource, so values set on this component flow out to the bound
        /// source rather than in.
        /// </summary>
        public static readonly BindableProperty JourneyProperty = BindableProperty.Create(
                propertyName: nameof(Journey),
                returnType: typeof(object),
                declaringType: typeof(PaxBagComponent),
                defaultValue: null,
                defaultBindingMode: BindingMode.OneWayToSource);


        public object Journey
        {
            get
            {
                return GetValue(JourneyProperty);
            }

            set
            {
                SetValue(JourneyProperty, value);
            }
        }

        /// <summary>
        /// When the list changes, the view model repopulates the picker with it. The callback casts
        /// newValue to List&lt;object&gt;, so a binding must supply that exact list type or null.
        /// </summary>
        public static readonly BindableProperty AvailableSSRsProperty = BindableProperty.Create(
            propertyName: nameof(AvailableSSRs),
            returnType: typeof(List<object>),
            declaringType: typeof(PaxBagComponent),
            defaultValue: null,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                ((PaxBagComponent)bindable).vm.PopulatePicker((List<object>)newValue);
            },
            defaultBindingMode: BindingMode.OneWay);


        public List<object> AvailableSSRs
        {
            get
            {
                return (List<object>)GetValue(AvailableSSRsProperty);
            }

            // Code that assigns this property stores the list as filtered by vm.FilterSsr, and the
            // change callback then fills the picker from that filtered list. A binding writes
            // through SetValue directly and skips the filter.
            set
            {
                List<object> ssrs = vm.FilterSsr(value);
                SetValue(AvailableSSRsProperty, ssrs);
            }
        }

        public static readonly BindableProperty PickerEnabledProperty = BindableProperty.Create(
            propertyName: nameof(PickerEnabled),
            returnType: typeof(bool),
            declaringType: typeof(PaxBagComponent),
            defaultValue: true,
            defaultBindingMode: BindingMode.OneWay);

        public bool PickerEnabled
        {
            get
            {
                return (bool)GetValue(PickerEnabledProperty);
            }

            // Besides storing the value, this setter enables or disables the picker and switches
            // the message label between two resource strings. Like the other setters with side
            // effects, it runs only on direct assignment, not when a binding changes the value.
            set
            {
                SetValue(PickerEnabledProperty, value);
                BagOptions.IsEnabled = value;
                MessageLabel.Text = value ? GoHelper.GetResourceString("NumberofBagsRequired") : GoHelper.GetResourceString("BagsCannotChange");
            }
        }

        public static readonly BindableProperty CurrenyProperty = BindableProperty.Create(
            propertyName: nameof(Currency),
            returnType: typeof(string),
            declaringType: typeof(PaxBagComponent),
            defaultValue: "",
            defaultBindingMode: BindingMode.OneWay);

        public string Currency
        {
            get
            {
                return (string)GetValue(CurrenyProperty);
            }

            set
            {
                SetValue(CurrenyProperty, value);
            }
        }

        /// <summary>
        /// Unlike the other bag properties this one is TwoWay, so either the component or the bound
        /// source can change the original bag and the other side follows.
        /// </summary>
        public static readonly BindableProperty OriginalBagProperty = BindableProperty.Create(
            propertyName: nameof(OriginalBag),
            returnType: typeof(object),
            declaringType: typeof(PaxBagComponent),
            defaultValue: null,
            defaultBindingMode: BindingMode.TwoWay);

        public object OriginalBag
        {
            get
            {
                return GetValue(OriginalBagProperty);
            }

            set
            {
                SetValue(OriginalBagProperty, value);
            }
        }

        public static readonly BindableProperty PurchasedBagsProperty = BindableProperty.Create(
           propertyName: nameof(PurchasedBags),
           returnType: typeof(List<object>),
           declaringType: typeof(PaxBagComponent),
           defaultValue: null,
           defaultBindingMode: BindingMode.OneWay);

        public List<object> PurchasedBags
        {
            get
            {
                return (List<object>)GetValue(PurchasedBagsProperty);
            }

            set
            {
                SetValue(PurchasedBagsProperty, value);
                // The view model gets no argument here. It holds this view through its View
                // property.
                vm.PurchasedBagsChanged();
            }
        }

        /// <summary>
        /// These getters expose the controls defined in XAML to code that holds the view as
        /// IPaxBagComponent.
        /// </summary>
        public ICustomPicker BagOptions
        {
            get
            {
                return bagOptions;
            }
        }

        public Label BagPrice
        {
            get
            {
                return bagPrice;
            }
        }

        public Label PaxName
        {
            get
            {
                return paxName;
            }
        }

        public PaxBagComponent()
        {
            InitializeComponent();
            // NewInstance gives each component its own view model, so two passengers on one page
            // do not share picker state.
            vm = DependencyService.Get<IPaxBagComponentViewModel>(DependencyFetchTarget.NewInstance);
            // The back-reference is set before the event is wired, so BagSelected can already
            // reach this view when the first selection arrives.
            vm.View = this;

            BagOptions.SelectedIndexChanged += (s, e) =>
             {
                 vm.BagSelected();
             };
        }

        /// <summary>
        /// Binds SelectedBag to the path v on the current BindingContext. Because the mode is
        /// OneWayToSource, each bag the component sets is written there:
        /// SetSelectedBag("ChosenBag") makes the context's ChosenBag receive it.
        /// </summary>
        public void SetSelectedBag(string v)
        {
            this.SetBinding(PaxBagComponent.SelectedBagProperty, v);
        }

        public void SetDeselectedBag(string v)
        {
            this.SetBinding(PaxBagComponent.DeselectedBagProperty, v);
        }
    }
}
