using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Components
{
    /// <summary>
    /// One cell of the date picker calendar: its text, drawn in the look of its day style.
    /// </summary>
    public class CalendarDayCircle : ContentView
    {
        private readonly Label _label = new Label { HorizontalTextAlignment = TextAlignment.Center, VerticalTextAlignment = TextAlignment.Center };

        public CalendarDayCircle()
        {
            Content = _label;
        }

        public virtual string Text
        {
            get { return _label.Text; }
            set { _label.Text = value; }
        }

        public virtual CalendarDayStyle StyleType { get; private set; }

        /// <summary>
        /// Days that cannot be picked are faded; today and the headings are bold.
        /// </summary>
        public virtual void SetStyleType(CalendarDayStyle styleType)
        {
            StyleType = styleType;
            Opacity = styleType == CalendarDayStyle.Unavailable || styleType == CalendarDayStyle.InactiveSolid ? 0.4 : 1;
            _label.FontAttributes = styleType == CalendarDayStyle.Today || styleType == CalendarDayStyle.Title
                || styleType == CalendarDayStyle.Heading || styleType == CalendarDayStyle.Header ? FontAttributes.Bold : FontAttributes.None;
        }
    }
}
