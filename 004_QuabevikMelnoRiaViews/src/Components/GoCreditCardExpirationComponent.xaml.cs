/*
 * Fills a year picker with thirty consecutive years starting at the current one and a month picker
 * from Constants.MonthsData. It also keeps the years as integers in a bindable list, which
 * SetYearsListBinding connects to a caller-chosen path.
 */
using System;
using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.ViewAbstractions.Extensions;
using Quabevik.MelnoRia.Views.Interfaces.Components;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GoCreditCardExpirationComponent : ContentView, IGoCreditCardExpirationComponent
    {
        /// <summary>
        /// OneWayToSource sends the component's list out to the bound source; the source never
        /// overwrites it.
        /// </summary>
        public static BindableProperty YearsListProperty =
            BindableProperty.Create("YearsList", typeof(List<int>), typeof(GoCreditCardExpirationComponent), new List<int>(), BindingMode.OneWayToSource);

        public List<int> YearsList { get => (List<int>)GetValue(YearsListProperty); set => SetValue(YearsListProperty, value); }

        public GoCreditCardExpirationComponent()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the XAML creates YearPicker and
            // MonthPicker.
            populateList();
        }

        void populateList()
        {
            YearsList = new List<int>();
            // If the current year is Y, this adds Y through Y+29, and YearsList[i] matches picker
            // item i.
            for (int i = 0; i < 30; i++)
            {
                YearPicker.Items.Add((DateTime.Today.Year + i).ToString());
                YearsList.Add(DateTime.Today.Year + i);
            }

            foreach (string month in Constants.MonthsData)
            {
                // Empty entries are skipped, so picker positions can differ from MonthsData
                // indexes.
                if (!string.IsNullOrEmpty(month))
                {
                    MonthPicker.Items.Add(month.ToUpper());
                }
            }
        }

        public void SetYearsListBinding(string v)
        {
            this.SetBinding(GoCreditCardExpirationComponent.YearsListProperty, v);
        }
    }
}
