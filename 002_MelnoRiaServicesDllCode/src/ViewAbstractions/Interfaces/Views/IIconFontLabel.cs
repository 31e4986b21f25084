/*
 * Declares the contract for a label that shows icon font glyphs or plain text and switches fonts
 * by name.
 */
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views
{
    public interface IIconFontLabel : IVisualElement
    {
        object IconFont { get; set; }

        void SetFont(string fontName);
        void SetIconFontText(object o);
        void SetText(string text);
    }
}
