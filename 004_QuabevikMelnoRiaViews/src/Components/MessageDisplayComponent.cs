/*
 * A bindable Message drives a single label: each change, and the constructor once, copies the text
 * into the label and hides the component for null or empty text.
 */
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Components
{
    /// <summary>
    /// Shows a message to the user; it takes no room while the message is empty.
    /// </summary>
    public class MessageDisplayComponent : ContentView
    {
        public static readonly BindableProperty MessageProperty = BindableProperty.Create(nameof(Message), typeof(string), typeof(MessageDisplayComponent), null,
            propertyChanged: (bindable, oldValue, newValue) => ((MessageDisplayComponent)bindable).showMessage());

        readonly Label _label = new Label();

        public string Message
        {
            get { return (string)GetValue(MessageProperty); }
            set { SetValue(MessageProperty, value); }
        }

        public MessageDisplayComponent()
        {
            Content = _label;
            // Runs once so that a component whose Message is never set starts hidden, since the
            // default null raises no change.
            showMessage();
        }

        void showMessage()
        {
            _label.Text = Message;
            IsVisible = !string.IsNullOrEmpty(Message);
        }
    }
}
