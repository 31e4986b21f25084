/*
 * Turns a bound list of fare rule strings into numbered per-flight entries shown in a collapsible
 * list. Setting FareRules runs a callback that cleans each string, labels it by position, binds
 * the result to StackFareRulesList and collapses the list and Box. Tapping toggles both back and
 * rotates Testing half a turn.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Views.Interfaces;

namespace Quabevik.MelnoRia.Views.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FareRulesComponent : ContentView, IGOFareRulesComponent
    {
        public FareRulesComponent() =>  InitializeComponent();
        public static ObservableCollection<FareRulesData> FareRulesDatasList { get; set; } = new ObservableCollection<FareRulesData>();

        public List<string> FareRules
        {
            get { return (List<string>)GetValue(FareRulesProperty); }
            set { SetValue(FareRulesProperty, value); }
        }
        /// <summary>
        /// The callback fires on each new value and passes the list to SetFareRulesSummary.
        /// </summary>
        public static BindableProperty FareRulesProperty = BindableProperty.Create(nameof(FareRules), typeof(List<string>), typeof(FareRulesComponent), null, propertyChanged: (bindable, oldValue, newValue) => {
            SetFareRulesSummary(bindable as FareRulesComponent, (List<string>)newValue); } );

   
        static void SetFareRulesSummary(FareRulesComponent bindableObject, List<string> rules)
        {
            var farerulesData = new List<FareRulesData>();
            // A null list counts as zero items. Two rules give labels "Flight 1" and "Flight 2".
            for (var i = 0; i < (rules?.Count ?? 0); i++)
            {
                farerulesData.Add(new FareRulesData
                {
                    FareRuleText = PurifyString(rules[i]),
                    FlightNumber = string.Format("Flight {0}", i + 1),
                });
            }
            // With no rules, the earlier items source and visibility stay as they were.
            if (farerulesData?.Count > 0)
            {
                BindableLayout.SetItemsSource(bindableObject.StackFareRulesList, farerulesData);
                // Each fresh bind starts collapsed until the user taps.
                bindableObject.Box.IsVisible = bindableObject.StackFareRulesList.IsVisible = false;

            }
        }

        /// <summary>
        /// CRLF pairs are removed before "&lt;br /&gt;" becomes Environment.NewLine, so only the
        /// tagged breaks survive as line breaks.
        /// </summary>
        static string PurifyString(string content)
        {
          return  content.Replace("<span>", String.Empty)
                .Replace("\r\n", String.Empty)
                .Replace("</span>", String.Empty)
                .Replace("<br />", Environment.NewLine);
        }


        public void OnShowTapped(object sender, EventArgs args)
        {
            var lselectboardingPoint = this;
            if (lselectboardingPoint != null)
            {
                // Each tap adds 180 degrees, so the indicator flips between its two orientations.
                this.Testing.Rotation = 180 + this.Testing.Rotation;
                // Box and list share one flag, inverted from the list's current state.
                lselectboardingPoint.Box.IsVisible = lselectboardingPoint.StackFareRulesList.IsVisible = !lselectboardingPoint.StackFareRulesList.IsVisible;
            }
        }
    }
}
