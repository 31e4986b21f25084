using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Components
{
    /// <summary>
    /// Label showing one glyph of the icon font; IconFont is the glyph.
    /// </summary>
    public class IconFontLabel : Label
    {
        public static readonly BindableProperty IconFontProperty =
            BindableProperty.Create(nameof(IconFont), typeof(string), typeof(IconFontLabel), null,
                propertyChanged: (bindable, oldValue, newValue) => ((IconFontLabel)bindable).Text = (string)newValue);

        public virtual string IconFont
        {
            get { return (string)GetValue(IconFontProperty); }
            set { SetValue(IconFontProperty, value); }
        }

        public virtual void SetText(string text)
        {
            Text = text;
        }
    }
}
