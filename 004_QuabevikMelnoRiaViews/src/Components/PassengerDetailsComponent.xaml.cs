/*
 * Hosts a passenger details form whose content is built by the passenger view model, then links
 * the form's inputs into a previous/next keyboard navigation chain. When the binding context
 * changes, the view model's BuildPassengerDetailsComponent receives this component and returns the
 * view to display, and after that the title and name inputs get a fixed font size. Each time
 * PreviousElement or NextElement is assigned, the chain is rebuilt: title, first name, last name,
 * and then either the contact and emergency fields for the first adult or the gender picker for
 * other passengers. FirstElement and LastElement let a parent join this form to its neighbouring
 * components. The explicit interface members pass straight through to ContentView.
 */
using Xamarin.Forms;

using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces;

using MelnoRia.Services.DllCode.ViewAbstractions.Components;

namespace Quabevik.MelnoRia.Views.Components
{
    /// <summary>
    /// The content comes from the view model at run time, not from XAML, so the constructor does
    /// not call InitializeComponent.
    /// </summary>
    public class PassengerDetailsComponent : ContentView, Quabevik.MelnoRia.Views.Interfaces.Components.IGoPassengerDetailsComponent, IPassengerDetailsComponent, IContentComponentBase, IView, IVisualElement
    {
		/// <summary>
		/// The chain rebuild reads this field, so the binding context must be set before
		/// PreviousElement or NextElement is assigned.
		/// </summary>
		private global::MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels.IPassengerViewModel bc;
        public ICustomPicker titlePicker { get; set; }
        public ICustomEntry firstNameEntry { get; set;  }
        public ICustomEntry lastNameEntry { get; set;  }
        public ICustomDatePicker dobPicker { get; set; }
        public ICustomPicker NationalityPicker { get; set; }
        public ICustomPicker GenderPicker { get; set; }
        public INavigatableVisualElement StreetAddressEntry { get; set; }
        public INavigatableVisualElement CityEntry { get; set; }
        public INavigatableVisualElement PostalCodeEntry { get; set; }
        public ICustomPicker CountryPicker { get; set; }
        
        public INavigatableVisualElement EmergencyIsdCodeEntry { get; set; }

        public INavigatableVisualElement EmergencyAreaCodeEntry { get; set; }
        
        public INavigatableVisualElement EmergencyNumberEntry { get; set; }

        public INavigatableVisualElement EmailEntry { get; set; }
        
        public INavigatableVisualElement MobileIsdCodeEntry { get; set; }

        public INavigatableVisualElement MobileNumberEntry { get; set; }

        /// <summary>
        /// Both are set only by the chain rebuild, so they stay null until PreviousElement or
        /// NextElement has been assigned.
        /// </summary>
        public INavigatableVisualElement FirstElement { get; private set; }
        
        public INavigatableVisualElement LastElement { get; private set; }

        private INavigatableVisualElement nextElement;
        private INavigatableVisualElement previousElement;

        /// <summary>
        /// Applied only to the title picker and the two name entries, once the content has been
        /// built.
        /// </summary>
        private int _textSize = 18;

        /// <summary>
        /// The getter is private, so outside code can only set the neighbour. Each set rebuilds the
        /// whole chain.
        /// </summary>
        public INavigatableVisualElement PreviousElement {
            private get
            {
                return previousElement;
            }
            set
            {
                previousElement = value;
                reconfigurePreviousAndNextValues();
            }
        }

        public INavigatableVisualElement NextElement {
            private get
            {
                return nextElement;
            }
            set
            {
                nextElement = value;
                reconfigurePreviousAndNextValues();
            }
        }

        public PassengerDetailsComponent()
		{
			BindingContextChanged += (sender, e) =>
			{
				// The binding context must implement IPassengerViewModel, because bc is used
				// without a null check on the next line.
				bc = (base.BindingContext as global::MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels.IPassengerViewModel);
				// The casts below need titlePicker, firstNameEntry and lastNameEntry to be
				// CustomPicker and CustomEntry instances by the time this call returns.
				Content = (Xamarin.Forms.View)bc.BuildPassengerDetailsComponent(this);

                ((CustomPicker)titlePicker).FontSize = _textSize;
                ((CustomEntry)firstNameEntry).FontSize = _textSize;
                ((CustomEntry)lastNameEntry).FontSize = _textSize;
            };
        }

        /// <summary>
        /// The whole chain is rebuilt on every call, so assigning both neighbours runs it twice and
        /// the final links reflect the latest values. The method sets only the links shown, and the
        /// inputs between the last name and the mobile number or gender picker are not linked here.
        /// </summary>
        void reconfigurePreviousAndNextValues()
        {
            this.titlePicker.PreviousEntry = PreviousElement;
            this.titlePicker.NextEntry = (INavigatableVisualElement)this.firstNameEntry;
            ((INavigatableVisualElement)this.firstNameEntry).PreviousEntry = this.titlePicker;
            this.FirstElement = this.titlePicker;

            ((INavigatableVisualElement)this.firstNameEntry).NextEntry = (INavigatableVisualElement)this.lastNameEntry;

            ((INavigatableVisualElement)this.lastNameEntry).PreviousEntry = (INavigatableVisualElement)this.firstNameEntry;

            // For example, a passenger at TypeIndex 0 with code "ADT" ends at
            // EmergencyNumberEntry. A passenger at TypeIndex 1, or any non-ADT passenger, ends at
            // GenderPicker. The ISD code entries are not part of either chain.
            if (bc.TypeIndex == 0 && bc.PaxType_TypeCode == "ADT")
            {
                this.MobileNumberEntry.NextEntry = this.EmailEntry;
                this.EmailEntry.PreviousEntry = this.MobileNumberEntry;

                this.EmailEntry.NextEntry = this.EmergencyAreaCodeEntry;

                this.EmergencyAreaCodeEntry.PreviousEntry = this.EmailEntry;
                this.EmergencyAreaCodeEntry.NextEntry = this.EmergencyNumberEntry;

                this.EmergencyNumberEntry.PreviousEntry = this.EmergencyAreaCodeEntry;
                // Moving forward from the last input passes focus to the component that follows
                // this one.
                this.EmergencyNumberEntry.NextEntry = this.NextElement;

                // A parent reads LastElement to point the next component's previous entry back at
                // this form.
                this.LastElement = this.EmergencyNumberEntry;
            }
            else
            {
                // Other passengers have no contact fields in the chain, so the gender picker leads
                // to the next component.
                this.GenderPicker.NextEntry = this.NextElement;

                this.LastElement = this.GenderPicker;
            }
        }

        #region IContentComponentBase Implementation
        /// <summary>
        /// The explicit interface members below read and write the ContentView base, so interface
        /// callers see the same values as the view itself.
        /// </summary>
        Xamarin.Forms.View IContentComponentBase.Content
        {
            get
            {
                return base.Content;
            }

            set
            {
                base.Content = value;
            }
        }

        Xamarin.Forms.INavigation IContentComponentBase.Navigation
        {
            get
            {
                return base.Navigation;
            }
        }

        object IContentComponentBase.BindingContext
        {
            get
            {
                return base.BindingContext;
            }

            set
            {
                base.BindingContext = value;
            }
        }

        double IContentComponentBase.Height
        {
            get
            {
                return base.Height;
            }
        }
        #endregion

        #region IView implementation
        LayoutOptions IView.HorizontalOptions
        {
            get
            {
                return base.HorizontalOptions;
            }

            set
            {
                base.HorizontalOptions = value;
            }
        }
        #endregion

        #region IVisualElement implementation
        double IVisualElement.HeightRequest
        {
            get
            {
                return base.HeightRequest;
            }

            set
            {
                base.HeightRequest = value;
            }
        }

        string IVisualElement.StyleId
        {
            get
            {
                return base.StyleId;
            }

            set
            {
                base.StyleId = value;
            }
        }

        System.Collections.Generic.IList<Xamarin.Forms.Behavior> IVisualElement.Behaviors
        {
            get
            {
                return base.Behaviors;
            }
        }

        bool IVisualElement.IsEnabled
        {
            get
            {
                return base.IsEnabled;
            }

            set
            {
                base.IsEnabled = value;
            }
        }

        Rectangle IVisualElement.Bounds
        {
            get
            {
                return base.Bounds;
            }
        }

        double IVisualElement.Opacity
        {
            get
            {
                return base.Opacity;
            }

            set
            {
                base.Opacity = value;
            }
        }

        double IVisualElement.Rotation
        {
            get
            {
                return base.Rotation;
            }

            set
            {
                base.Rotation = value;
            }
        }
        #endregion
    }
}
