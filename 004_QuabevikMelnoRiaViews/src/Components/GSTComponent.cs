/*
 * GST section for a passenger: a check box and three entries, bound by path under GstPassenger on
 * the inherited binding context. Ticking the box writes IsGstChecked back to the source, and the
 * fields stack shows or hides from that same property. The fields therefore follow the box only
 * when the source raises change notifications for IsGstChecked.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Components
{
    /// <summary>
    /// GST details of a passenger, bound to the passenger view model's GstPassenger; the fields
    /// show once the GST box is ticked.
    /// </summary>
    public class GSTComponent : ContentView
    {
        public GSTComponent()
        {
            var gstCheckBox = new CheckBoxComponent { Text = "I have a GST number", BackgroundImageSource = "rectangle_white.png", CheckedImageSource = "circle_check_mark.png" };
            gstCheckBox.SetBinding(CheckBoxComponent.IsCheckedProperty, "GstPassenger.IsGstChecked", BindingMode.TwoWay);

            var fields = new StackLayout
            {
                Children =
                {
                    boundEntry("GST number", "GstPassenger.GSTNumber", Keyboard.Text),
                    boundEntry("Company name", "GstPassenger.GSTName", Keyboard.Text),
                    boundEntry("Company email", "GstPassenger.GSTEmail", Keyboard.Email)
                }
            };
            // Default one-way binding, so the fields react to the shared property rather than to
            // the check box directly.
            fields.SetBinding(IsVisibleProperty, "GstPassenger.IsGstChecked");

            Content = new StackLayout { Children = { gstCheckBox, fields } };
        }

        /// <summary>
        /// TwoWay, so typed values land on GstPassenger; the email field is given the email
        /// keyboard.
        /// </summary>
        static CustomEntry boundEntry(string placeholder, string path, Keyboard keyboard)
        {
            var entry = new CustomEntry { Placeholder = placeholder, Keyboard = keyboard };
            entry.SetBinding(Entry.TextProperty, path, BindingMode.TwoWay);
            return entry;
        }
    }
}
