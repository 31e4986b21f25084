/*
 * A Xamarin.Forms label that renders one icon-font glyph: any value assigned to IconFont becomes
 * the label's Text, and the setter methods let callers change the font family, glyph or plain text
 * through IIconFontLabel.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Components
{
    /// <summary>
    /// Label showing one glyph of the icon font; IconFont is the glyph (shown as its text).
    /// </summary>
    public class IconFontLabel : Label, IIconFontLabel
    {
        /// <summary>
        /// On each change, the new value's ToString() becomes Text, so assigning null clears the
        /// text.
        /// </summary>
        public static readonly BindableProperty IconFontProperty =
            BindableProperty.Create(nameof(IconFont), typeof(object), typeof(IconFontLabel), null,
                propertyChanged: (bindable, oldValue, newValue) => ((IconFontLabel)bindable).Text = newValue?.ToString());

        public virtual object IconFont
        {
            get { return GetValue(IconFontProperty); }
            set { SetValue(IconFontProperty, value); }
        }

        public virtual void SetFont(string fontName)
        {
            FontFamily = fontName;
        }

        public virtual void SetIconFontText(object o)
        {
            IconFont = o;
        }

        public virtual void SetText(string text)
        {
            Text = text;
        }
    }
}
