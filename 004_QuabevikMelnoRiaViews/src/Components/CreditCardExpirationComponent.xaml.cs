/*
 * Fills the expiry year and month pickers when the component is built. It also exposes the list of
 * offered years through a bindable property that only pushes values outward, so a view model bound
 * through SetYearsListBinding receives them.
 */
using System.Collections.Generic;
using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System;
using System.CodeDom.Compiler;

namespace Quabevik.MelnoRia.Views.Components
{
    public partial class CreditCardExpirationComponent : ContentView, ICreditCardExpirationComponent
    {
        public CreditCardExpirationComponent()
        {
            InitializeComponent();

            PopulateList();
        }

        /// <summary>
        /// OneWayToSource means values flow only from this component to the bound source. The
        /// default list is replaced in the constructor before use.
        /// </summary>
        public static BindableProperty YearsListProperty =
        BindableProperty.Create(propertyName: nameof(YearsList),
            returnType: typeof(List<int>),
            declaringType: typeof(CreditCardExpirationComponent),
            defaultValue: new List<int>(),
            defaultBindingMode: BindingMode.OneWayToSource);

        public List<int> YearsList
        {
            get { return (List<int>)GetValue(YearsListProperty); }
            set { SetValue(YearsListProperty, value); }
        }

        /// <summary>
        /// The years run from the current year Y up to Y + MaxCreditCardYearGap − 1. For example, a
        /// gap of 3 gives Y, Y+1 and Y+2 in both the picker and YearsList. The list is assigned
        /// first and then filled in place, so a source already holding it sees the added years.
        /// </summary>
        private void PopulateList()
        {
            YearsList = new List<int>();

            for (int i = 0; i < Constants.MaxCreditCardYearGap; i++)
            {
                YearPicker.Items.Add((DateTime.Today.Year + i).ToString());
                YearsList.Add(DateTime.Today.Year + i);
            }

            // Empty or null month entries are skipped. The others are shown in upper case in their
            // given order.
            foreach (string _item in Constants.MonthsData)
            {
                if (!string.IsNullOrEmpty(_item))
                {
                    MonthPicker.Items.Add(_item.ToUpper());
                }
            }
        }

        /// <summary>
        /// The argument is a property path on the binding context. It should be called after
        /// construction, so the bound property receives the already filled list.
        /// </summary>
        public void SetYearsListBinding(string _bindingPropertyName)
        {
            this.SetBinding(YearsListProperty, _bindingPropertyName);
        }

    }
}
